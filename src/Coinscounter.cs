/*
 * Coin pickup that glides toward the player vehicle within 10 units while the static magnetVal
 * flag is set. On Player contact it adds 5 to the saved TotalScore and shows a coin animation for
 * three seconds.
 */
using UnityEngine;

public class Coinscounter : MonoBehaviour
{
    public GameObject CoinsAnim;
	public GameObject PlayerVehicle;
	GameMangerScripts GMScripts;
	public static bool magnetVal=false;
	float Distance;
	float Speed= 5000;
    // Start is called before the first frame update
    void Start()
    {
		magnetVal= false;
        GMScripts = FindObjectOfType<GameMangerScripts>();
		 PlayerVehicle= GMScripts.CurrentPlayerVehicle;
		 // Rereads the vehicle after three seconds in case CurrentPlayerVehicle was not yet set at
		 // Start.
		 Invoke("AssignPlayer",3f);
		 Speed= Speed * Time.deltaTime;
    }

    // Update is called once per frame
    void Update()
    {
        if(PlayerVehicle)
        {
		 Distance = Vector3.Distance(PlayerVehicle.transform.position,this.transform.position);
		if(magnetVal && Distance <= 10)
		{
			this.transform.position = Vector3.MoveTowards( this.transform.position ,PlayerVehicle.transform.position , Speed  * Time.deltaTime);
			print("magnetVal "+magnetVal);
		}
        }
    }

	void OnTriggerEnter(Collider other)
	{
        if (other.gameObject.tag== "Player")
        {
	   Collectcoins();
        }
		
	}
	 void Collectcoins()
	 {
	 // GetInt returns 0 when TotalScore is unset, so the first coin stores 5.
	 PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+5);
	 CoinsAnim.SetActive(true);
	 Invoke("HideCoin",3f);
	 this.gameObject.SetActive(false);
	 }

	 void HideCoin()
	 {
	  CoinsAnim.SetActive(false);
	 }

	 void AssignPlayer()
	 {
        GMScripts = FindObjectOfType<GameMangerScripts>();
		 PlayerVehicle= GMScripts.CurrentPlayerVehicle;
	 }
}
