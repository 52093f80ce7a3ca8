/*
 * Acts as one path marker: when a Player-tagged collider enters, it plays soundWayPointCrossed if
 * an AudioSource and clip exist, then after 0.3 seconds deactivates itself and calls
 * MethodFollowPathParticles on gobjGameCtrlrPrking when set.
 */
using UnityEngine;
using System.Collections;

public class particlePathForParking : MonoBehaviour {

		public AudioClip soundWayPointCrossed;

		public GameControllerParking gobjGameCtrlrPrking;

		void Start () {
		}

		void Update () {
				
		}


		void OnTriggerEnter(Collider other)
		{
				if (other.gameObject.CompareTag ("Player")) {
					
						// Sound is optional; the delayed deactivation runs with or without it.
						if (GetComponent<AudioSource>() != null) {
							if (soundWayPointCrossed != null) {
					
									GetComponent<AudioSource>().PlayOneShot (soundWayPointCrossed, 1f);
							}
						}
						StartCoroutine (MethodThisGameObjActiveFalseAtDelay (gameObject, 0.3f));
				}

		}

		private IEnumerator MethodThisGameObjActiveFalseAtDelay (GameObject gobj, float delayTime){

				yield return new WaitForSeconds(delayTime);

				gobj.SetActive (false);
			if (gobjGameCtrlrPrking != null) {
				gobjGameCtrlrPrking.GetComponent<GameControllerParking> ().MethodFollowPathParticles ();
			}


		}
}
