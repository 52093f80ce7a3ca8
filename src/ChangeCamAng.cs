/*
 * On a Player-tagged trigger, moves the RCC camera to a fixed action view at half-speed time and
 * registers itself on GameMangerScripts as ResetCamAnglScript; DisableSidecam undoes all of it
 * after four seconds.
 */
using UnityEngine;

public class ChangeCamAng : MonoBehaviour
{
	public RCC_Camera NewCam;
	public Transform _actioncam;
	public GameObject ActionCam;
	public GameMangerScripts GMscript;

    // Start is called before the first frame update
    void Start()
    {
    NewCam = FindObjectOfType<RCC_Camera>();
	GMscript = FindObjectOfType<GameMangerScripts>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

	void OnTriggerEnter(Collider other)
	{
        if (other.CompareTag("Player"))
        {
		 // Disabling RCC_Camera halts its Update callbacks, so the camera stays parented at the
		 // origin of _actioncam.
		 NewCam.GetComponent<RCC_Camera>().enabled = false;
	        NewCam.transform.parent = _actioncam.transform;
			NewCam.transform.localRotation = Quaternion.identity;
			NewCam.transform.localPosition = Vector3.zero;			
			ActionCam.SetActive(true);
			// Invoke runs on scaled time, so at 0.5 the four-second delay lasts about eight real
			// seconds.
			Time.timeScale= 0.5f;
			Invoke("DisableSidecam",4f);
			GMscript.ResetCamAnglScript = this;
        }
	}
		public void DisableSidecam()
		{
			Time.timeScale= 1;
			NewCam.GetComponent<RCC_Camera>().enabled=true;
	       NewCam.transform.parent = null;
			 NewCam.transform.localRotation = Quaternion.identity;
			 NewCam.transform.localPosition = Vector3.zero;
			ActionCam.SetActive(false);
			if(IsInvoking("DisableSidecam")){
				CancelInvoke("DisableSidecam");
			}
		}
}
