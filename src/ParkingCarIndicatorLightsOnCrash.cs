/*
 * Plays an alarm clip when an object tagged Player hits this one, then ignores further Player hits
 * for 6 seconds until MethodChangingBoolToTrue re-arms it; Invoke counts scaled time, so the wait
 * stops while time is frozen.
 */
using UnityEngine;

public class ParkingCarIndicatorLightsOnCrash : MonoBehaviour {
	
	public AudioClip audioClipAlarmSound;
		
		private bool boolIndicatorLightsParkingCar = true;
		
		private bool playSoundOnlyOnce = true;
		
		void Start () 
		{
				
		}
	
		void Update () {
		
		}
		
			void OnCollisionEnter(Collision other)
			{
				if(other.gameObject.CompareTag("Player") && playSoundOnlyOnce)
				{
					Invoke("MethodChangingBoolToTrue",6.0f);
					
					if(gameObject.GetComponent<AudioSource>()!=null && audioClipAlarmSound!=null)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(audioClipAlarmSound,1.0f);
					}
					
					playSoundOnlyOnce = false;
					
				}
			}
			
		void MethodChangingBoolToTrue()
		{
		playSoundOnlyOnce = true;
		}	
}
