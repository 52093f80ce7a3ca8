/*
 * Detects parking success and crashes for the vehicle it sits on. Triggers tagged Parking1 and
 * Parking2 each set a flag. When both are set and the RCC speed is at most 1, the body turns
 * kinematic and the level is marked complete, once. A hit on anything else spawns the explosion at
 * the contact and, 0.8 s later, freezes the body and raises VehicleDropBool for
 * GameControllerParking. That only happens while RewindObjectsTimeKeeper.IndexIcrementBool is on,
 * no drop is pending and the level is unfinished.
 */
using UnityEngine;

public class ParkingController : MonoBehaviour {
	
		private bool boolParking1;
		private bool boolParking2;
		
		public Rigidbody rigidPlayerVehicle;
		
		private bool boolFreezingPlayerVehicleOnlyOnce;
		
		public Transform explosionPrefab;
		/// <summary>
		/// Static and shared with GameControllerParking, which clears it after a rewind.
		/// </summary>
		public static bool VehicleDropBool;
		private float playerVehicleMagnitude;
		private GameObject gobjGameManager;
		
		void Start () 
		{
			if(GameObject.Find("GameManager")!=null)
			{
					gobjGameManager = GameObject.Find("GameManager");
			}
				rigidPlayerVehicle = gameObject.GetComponent<Rigidbody>();
				VehicleDropBool = false;
				RewindObjectsTimeKeeper.IndexIcrementBool = false;
				boolParking1 = false;
				boolParking2 = false;
				boolFreezingPlayerVehicleOnlyOnce = true;
		}
	
		void Update () 
		{
			playerVehicleMagnitude = rigidPlayerVehicle.GetComponent<RCC_CarControllerV3>().speed;
			// Both zones must have been entered and not exited; at a speed of 1.2 the check keeps
			// waiting.
			if (boolParking1 && boolParking2 && boolFreezingPlayerVehicleOnlyOnce &&
			rigidPlayerVehicle !=null &&
			rigidPlayerVehicle.GetComponent<Rigidbody>()!=null && playerVehicleMagnitude <= 1.0f)
			{
					rigidPlayerVehicle.isKinematic = true;
					if(GameObject.Find("GameManager")!=null)
					{
						GameObject.Find("GameManager").GetComponent<GameControllerParking>().BoolLevelCompleted = true;
					}
					boolFreezingPlayerVehicleOnlyOnce = false;
					
			}
			 
		}

		void OnCollisionEnter(Collision other)
		{

			
				if (RewindObjectsTimeKeeper.IndexIcrementBool && 
				!VehicleDropBool && 
				other.gameObject.tag != "Parking1" && other.gameObject.tag != "Parking2" && gobjGameManager.GetComponent<GameControllerParking>().BoolLevelCompleted == false)
				{
					
					/////////// For Fireworks
					if(explosionPrefab != null)
					{
					 // find the contact point
					ContactPoint contact = other.contacts[0];
             
					// find the rotation whose "up" is aligned towards the face normal
					Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
             
					// find the position where the hit occurs;
					Vector3 pos = contact.point;
             
					Instantiate(explosionPrefab, pos, rot);
        			}
					
						// FalseRigid checks completion again, so a car that finishes parking
						// within these 0.8 s is not frozen.
						Invoke("FalseRigid",0.8f);
				}	
		}

		void FalseRigid()
		{
			if(GameObject.Find("GameManager").GetComponent<GameControllerParking>().BoolLevelCompleted == false)
			{			
				VehicleDropBool = true;
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			}
		}

			void InvokingMethodCallerForFailingLevel()
			{
				if(GameObject.Find("GameManager")!=null)
				{
					GameObject.Find("GameManager").GetComponent<GameControllerParking>().BoolLevelFailed = true;
				}
			}
			void OnTriggerEnter(Collider other)
			{
				if(other.gameObject.tag == "Parking1")
				{
					boolParking1 = true;
				}
				
				if(other.gameObject.tag == "Parking2")
				{
					boolParking2 = true;
				}
				
			}
			
			void OnTriggerExit(Collider other)
			{
				if(other.gameObject.tag == "Parking1")
				{
					boolParking1 = false;
				}
				
				if(other.gameObject.tag == "Parking2")
				{
					boolParking2 = false;
				}
				
			}
}
