using UnityEngine;

public class lookatcamera : MonoBehaviour {
    Transform target;
    // Use this for initialization
    void Start () {
        target = GameObject.FindGameObjectWithTag("Player").transform;
    }
	
	// Update is called once per frame
	void LateUpdate () {
		// A destroyed target evaluates as false in Unity, so turning stops once the player is
		// gone.
		if(target)
        transform.LookAt(target    );

    }
}
