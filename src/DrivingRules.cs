/*
 * Forwards trigger contact with a DoubleLine-tagged collider to the MyGameManager found in the
 * scene at Start.
 */
using UnityEngine;

public class DrivingRules : MonoBehaviour {
	MyGameManager GMObj;


	void Start () {
		//Find the Script..
		GMObj = (MyGameManager)FindObjectOfType(typeof(MyGameManager));
	}

	void Update () {

	}
	void OnTriggerEnter (Collider col){

		if(col.gameObject.tag=="DoubleLine")
		{
			GMObj.DoubleLineFunction();
		}
	}
}
