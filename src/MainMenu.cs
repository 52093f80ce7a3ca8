/*
 * Car selection screen: carValue chooses which Cars entry is shown, the garage buttons move it
 * within 0 to 14, and LoadLevel saves it as WhichCar before loading scene 1.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using DG.Tweening;

public class MainMenu : MonoBehaviour
{
		public GameObject[] Cars;
		/// <summary>
		/// Static, so the last choice persists across scene reloads and Start shows it again.
		/// </summary>
		private static int carValue;
		Vector3 CarYposition;



		void Start () {

				Time.timeScale = 1f;

				PlayerPrefs.SetInt ("WhichCar", 0);

				Cars[carValue].SetActive (true);
		}


		void Update ()
	{


	}

	public void CarDecisionFunc()
	{


				for (int i = 0; i < Cars.Length; i++) {

						if (carValue == i) {

								Cars[i].SetActive (true);
						} else {

								Cars[i].SetActive (false);
                        
								// Each hidden car is put back at height 14.46, keeping its x and
								// z.
								CarYposition = Cars[i].transform.position;
								CarYposition.y = 14.46f;
								Cars[i].transform.position = CarYposition;
						}
				}
		}

		public void RightGarage()
		{
				        
				carValue++;
				if(carValue>14)
				{
						carValue = 14;
				}

				CarDecisionFunc ();
        
		}

		public void LeftGarage()
		{

				carValue--;
				if(carValue<0)
				{

						carValue = 0;
				}

            
				CarDecisionFunc ();
        
		}
    
		public void LoadLevel()
		{

				PlayerPrefs.SetInt ("WhichCar", carValue);
				Application.LoadLevel(1);
		}


}
