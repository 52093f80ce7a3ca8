using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class CamRotate : MonoBehaviour {
	public Transform target;
	public float distance =3f;
	public float speed = 0.5f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Circles the target at radius distance once every 2π seconds, keeping the current height.
		transform.position = new Vector3 (target.position.x + Mathf.Sin(Time.time) * distance,transform.position.y,target.position.z + Mathf.Cos(Time.time)*distance);
		transform.LookAt (target.position);
	}
}
