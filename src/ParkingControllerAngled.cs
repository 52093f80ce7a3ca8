/*
 * Decides when the player vehicle counts as parked in an angled bay and when a crash ends the
 * attempt. Trigger enter and exit keep one flag each for the Parking1 and Parking2 zones. Each
 * frame, with both flags set, yaw inside a 10 degree window around the reference cube and speed at
 * most 1, it makes the Rigidbody kinematic once and sets BoolLevelCompleted on GameController. A
 * collision with anything not tagged Parking1 or Parking2, while
 * RewindObjectsTimeKeeper.IndexIcrementBool holds, spawns the explosion and 0.8 seconds later
 * freezes the vehicle unless the level is completed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class ParkingControllerAngled : MonoBehaviour {


		private bool boolParking1;
		private bool boolParking2;

		public Rigidbody rigidPlayerVehicle;


		private bool boolFreezingPlayerVehicleOnlyOnce;

		private float floatMinParkingAngle;
		private float floatMaxParkingAngle;

		public GameObject gobjCubeAngledForParking;


		public Transform explosionPrefab;

		/// <summary>
		/// Static and reset in Start; once a crash freeze sets it, later collisions spawn no
		/// explosion.
		/// </summary>
		public static bool VehicleDropBool;

		void Start () {
				VehicleDropBool = false;

				if (gobjCubeAngledForParking != null) {

						// Window is the cube's yaw plus or minus 5, e.g. a cube at 3 gives -2 and
						// 8.
						floatMinParkingAngle = gobjCubeAngledForParking.transform.eulerAngles.y;
						floatMinParkingAngle = floatMinParkingAngle - 5f;

						floatMaxParkingAngle = gobjCubeAngledForParking.transform.eulerAngles.y;
						floatMaxParkingAngle = floatMaxParkingAngle + 5f;
				}

				boolParking1 = false;
				boolParking2 = false;

				boolFreezingPlayerVehicleOnlyOnce = true;
		}

		void Update()
		{
		float carSpeed = rigidPlayerVehicle.GetComponent<RCC_CarControllerV3> ().speed;



				if (boolParking1 == true && boolParking2 == true) {

					// DeltaAngle wraps around 360, so with the window -2 to 8 a yaw of 2 gives +4
					// and -6 and counts as inside, as does 359 against 354 to 364.
					if (Mathf.DeltaAngle(floatMinParkingAngle, gameObject.transform.eulerAngles.y) > 0f) {
							if (Mathf.DeltaAngle(floatMaxParkingAngle, gameObject.transform.eulerAngles.y) < 0f) {

									if (boolFreezingPlayerVehicleOnlyOnce) {

											if (rigidPlayerVehicle != null) {

													if (rigidPlayerVehicle.GetComponent<Rigidbody> () != null) {
															if (carSpeed <= 1f) {

																	rigidPlayerVehicle.isKinematic = true;
																	if (GameObject.Find ("GameController") != null) {
																			GameObject.Find ("GameController").GetComponent<GameControllerParking> ().BoolLevelCompleted = true;
																	}
																	boolFreezingPlayerVehicleOnlyOnce = false;
															}

													}
											}
									}
							}
					}
				}

		}

		void OnCollisionEnter(Collision other)
		{

			if (RewindObjectsTimeKeeper.IndexIcrementBool && VehicleDropBool == false) {
				if (other.gameObject.tag != "Parking1" && other.gameObject.tag != "Parking2") {
					if (explosionPrefab != null) {
						ContactPoint contact = other.contacts [0];
						Quaternion rotation = Quaternion.FromToRotation (Vector3.up, contact.normal);
						Vector3 pos = contact.point;
						Instantiate (explosionPrefab, pos, rotation);
					}

					// FalseRigid re-checks BoolLevelCompleted when it runs, so a bay reached
					// within the delay is not frozen.
					Invoke ("FalseRigid", 0.8f);
				}
			}
		}

		void FalseRigid(){

			if(GameObject.Find("GameController").GetComponent<GameControllerParking>().BoolLevelCompleted == false){
			VehicleDropBool = true;
			GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
				}
		}

		void InvokingMethodCallerForFailingLevel(){

			if (GameObject.Find ("GameController") != null) {

				GameObject.Find ("GameController").GetComponent<GameControllerParking> ().BoolLevelFailed = true;
			}
		}


		void OnTriggerEnter(Collider other)
		{
				if (other.gameObject.tag == "Parking1") {
						boolParking1 = true;

				}

				if (other.gameObject.tag == "Parking2") {
						boolParking2 = true;

				}
		}

		void OnTriggerExit(Collider other)
		{
				if (other.gameObject.tag == "Parking1") {
						boolParking1 = false;

				}

				if (other.gameObject.tag == "Parking2") {
						boolParking2 = false;

				}
		}
}
