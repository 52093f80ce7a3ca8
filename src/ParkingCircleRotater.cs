/*
 * Spins its object about its local Y axis at 60 degrees per second.
 */
using UnityEngine;

public class ParkingCircleRotater : MonoBehaviour {
	
		void Start () {

		}

		void Update () 
		{
			this.gameObject.transform.Rotate(0,Time.deltaTime*60f,0);
		}

}
