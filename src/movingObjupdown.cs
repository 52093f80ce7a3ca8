/*
 * Moves an obstacle down toward the Lower marker and snaps it back to its start, and can also spin
 * it about its local X axis, each motion switched by its own flag.
 */
using UnityEngine;

public class movingObjupdown : MonoBehaviour {
    public Transform Lower;
    public Vector3 RealPos;
    public float MoveSpeed = 5f;
    float dist;
    public bool MovingRod;
    public bool RotatHammer;
    // Use this for initialization
    void Start ()
    {
        RealPos = transform.position;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(MovingRod)
        {
            dist = Vector3.Distance(Lower.position, transform.position);
            // Within 2 units of Lower it jumps back to the position saved in Start and re-enables
            // its BoxCollider, so the drop repeats; with MoveSpeed 5 it moves 5 units per second
            // along its local down.
            if(dist < 2)
            {
                transform.position = RealPos;
                gameObject.GetComponent<BoxCollider>().enabled = true;
            }
          else
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
        }
        if(RotatHammer)
        {
            // Reuses MoveSpeed as degrees per second of rotation.
            transform.Rotate(Vector3.right * Time.deltaTime * MoveSpeed);
        }
        
    }
}
