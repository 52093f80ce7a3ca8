/*
 * Advances the scene's CheckpointSystem by one step each time a Player-tagged collider enters this
 * object's trigger.
 */
using UnityEngine;

public class ICP : MonoBehaviour {
	CheckpointSystem CPSObj;		
	public bool Checkpoints;

	// Use this for initialization
	void Start () {
		//Find the Script..
		CPSObj = (CheckpointSystem)FindObjectOfType(typeof(CheckpointSystem));						
	}
	void OnTriggerEnter (Collider col){
		if(col.gameObject.tag == "Player")
		{
			CPSObj.onnextCP ();
			                        
		}
	}
}
