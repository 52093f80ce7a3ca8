/*
 * Runs a parking level: the countdown clock, pause and scene buttons, a one-time complete or
 * failed sequence, and a rewind prompt after crashes. ParkingController and
 * ParkingControllerAngled raise static VehicleDropBool flags. Update then freezes time and shows
 * the rewind slider for the first two crashes, or a reward-ad dialogue after that. RewindPlayClick
 * restores time, and 1.5 s later DElayPlay clears the flags, unfreezes the bodies and re-arms the
 * prompt.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameControllerParking : MonoBehaviour {
	
	public Slider slider;
	public GameObject RewindSliderBtn;
	public GameObject RewindPlayBtn;
				
	/// <summary>
	/// Acts as a gate. True means a new crash may open the prompt; false means the prompt is open
	/// and the slider drives the rewind index.
	/// </summary>
	public  bool SaveLastPos;
		
		/// <summary>
		/// Start writes slot 0 with the car's keeper and slot 1 with the camera's, so the inspector
		/// arrays need at least two elements.
		/// </summary>
		public RewindObjectsTimeKeeper[] RewindObj;
		
		public Rigidbody[] RewindRigidBody;
	
		/// <summary>
		/// Counts rewinds used. At 0 or 1 the slider is offered; at 2 the next crash shows the
		/// reward-ad dialogue instead. DElayPlay caps it at 2 and ButtonRewardVideoYes sets it back
		/// to 0.
		/// </summary>
		private int RewindCounter = 0;
		public GameObject RewardAdDialogue;
		public static bool isPause = false;
		
		private static bool staticRewardingTime;
		private static bool staticRewardingSlider;
		
		private bool boolLevelFailed;
		private bool boolLevelComplete;
		public bool BoolLevelFailed
		{
			get {return boolLevelFailed;}
			set {boolLevelFailed = value;}
		}
		public bool BoolLevelCompleted
		{
				get {return boolLevelComplete;}
			set {boolLevelComplete = value;}
		}


		public AudioClip soundHandBrake;
		public AudioClip soundLevelComplete;
		public AudioClip soundDirectionalArrow;
		
		private GameObject gobjCamRoot;
		
		public Text TimeShow; 	//calls the text
		public float timer;   //gets a time in seconds
		private int minutes;
		private int seconds;
		private int fraction;
		
		public GameObject gobjCar;
		public GameObject gobjCam0;
		
		public GameObject gobjPanelRewardVideo;
		
		public GameObject gobjParkingParticle;
		
		public GameObject pnlLevelComplete;
		public GameObject pnlLevelFail;
		public GameObject pnlLevelPause;
		public GameObject buttonPause;
		
		public GameObject gobjDirectionalArrow;
		
		[Header("DestinationParkingLotMaterial")]
		public GameObject gobjParkingLotDestination;
		public Material matBlueParkingLot;
		public Material matGreenParkingLot;
		
		[Header("FollowPathParticles")]
		public GameObject[] arrayGobjFollowPathParticles;
		private int intFollowPathCounter=0;
		public int intTotalFollowPoints;
		
		private bool boolCompletingOnlyOnce = true;
		/// <summary>
		/// The counter advances before the element is shown, so element 0 is never shown here. With
		/// intTotalFollowPoints = 5, the first four calls show elements 1 to 4, and the fifth
		/// reaches 5 and shows nothing.
		/// </summary>
		public void MethodFollowPathParticles()
		{
			intFollowPathCounter += 1;
			
			if(intFollowPathCounter != intTotalFollowPoints)
			{
				arrayGobjFollowPathParticles[intFollowPathCounter].SetActive(true);
			}
			
		}

		void Awake () {
		}		

		
		void Start()
		{
			// The drop flags are static and survive a scene reload, so they are cleared before
			// Update can act on a stale crash.
			ParkingController.VehicleDropBool = false;
			ParkingControllerAngled.VehicleDropBool = false;
			Invoke("InvokingMethodEnableAnimatorOfShowDirectionArrow",1.0f);
			
				if(gobjPanelRewardVideo!=null)
				{
					gobjPanelRewardVideo.SetActive(false);
				}
			// Needs a MyGameManager on this same object; the car comes from it, replacing the
			// inspector value.
			gobjCar = gameObject.GetComponent<MyGameManager>().PlayerCar;
			
			if(gobjCar!=null && gobjCam0!=null)
			{
		
			
				RewindObj[0]=gobjCar.GetComponent<RewindObjectsTimeKeeper>();
				RewindObj[1]=gobjCam0.GetComponent<RewindObjectsTimeKeeper>();
		
				RewindRigidBody[0]=gobjCar.GetComponent<Rigidbody>();
				RewindRigidBody[1]=gobjCam0.GetComponent<Rigidbody>();
		
				
				
				slider.onValueChanged.AddListener(delegate {gobjCar.GetComponent<RewindObjectsTimeKeeper>().Draging(); });
				
				slider.onValueChanged.AddListener(delegate {gobjCam0.GetComponent<RewindObjectsTimeKeeper>().Draging(); });
		
				gobjCam0.SetActive(true);	
			}
			if(RewindSliderBtn!=null && RewindPlayBtn!=null)
			{
						RewindSliderBtn.SetActive(false);
						RewindPlayBtn.SetActive(false);
						RewardAdDialogue.SetActive(false);
			}
			Handheld.StopActivityIndicator();
			
			if(GameObject.Find("RCCCanvas/ImageTimer/MyTimer")!=null)
			{
				TimeShow =GameObject.Find("RCCCanvas/ImageTimer/MyTimer").GetComponent<Text>();
			}
			
			if(GameObject.Find("CamRoot")!=null)
			{
			gobjCamRoot = GameObject.Find ("CamRoot");
			}
			
			// Time.timeScale and the static isPause persist across scene loads, so a restart from
			// a paused or frozen state is undone here.
			Time.timeScale = 1.0f;
			SaveLastPos = true;
			isPause = false;
		}
		
		void InvokingMethodEnableAnimatorOfShowDirectionArrow()
		{
		if(gobjDirectionalArrow!=null)
		{
			gobjDirectionalArrow.SetActive(true);			
		}
		Invoke("InvokingMethodSoundDirectionalArrow",0.5f);
		}
		
		void InvokingMethodSoundDirectionalArrow()
		{
		
			if(gameObject.GetComponent<AudioSource>()!=null && soundDirectionalArrow!=null)
			{
				gameObject.GetComponent<AudioSource>().PlayOneShot(soundDirectionalArrow,1.0f);
			}
		}
		
		void Update()
		{
		if(SaveLastPos==false)
		{
				// While the prompt is open, the floor of the slider value is written to every
				// keeper each frame; for example, 312.7 becomes index 312.
				for(int i=0;i<RewindObj.Length;i++)
				{
					RewindObj[i].indexVal = Mathf.FloorToInt(slider.value);
				}
		}
		
		if(ParkingController.VehicleDropBool || ParkingControllerAngled.VehicleDropBool)
		{
			if(RewindCounter == 0 || RewindCounter == 1)
			{
				// Testing isPause and SaveLastPos makes this run once per crash, and never while
				// the pause panel is up.
				if(isPause==false && SaveLastPos == true)
				{
				RewindSliderBtn.SetActive(true);
				RewindPlayBtn.SetActive(true);
				RewardAdDialogue.SetActive(false);
				Time.timeScale = 0.0f;
				SaveLastPos=false;
				}
			}
			else if(RewindCounter == 2)
			{
				if(isPause==false && SaveLastPos == true)
				{
				RewindSliderBtn.SetActive(false);
				RewindPlayBtn.SetActive(false);
				RewardAdDialogue.SetActive(true);
				Time.timeScale = 0.0f;
				SaveLastPos=false;
				}
			}
		}	
		
		if(timer != 0)
		{
			if(!BoolLevelCompleted)
			{
				timer -= Time.deltaTime;	//subtracts the time between calls
			}
			// For example, timer 75.5 gives minutes 1, seconds 15 and fraction 50, shown as
			// 01:15:50.
			minutes = (int)timer / 60;	//divides time and make it minutes format
			seconds = (int)timer % 60;	//divides time and make it seconds format
			fraction = (int)(timer * 100) % 100;	//divides time and make it fraction format
				//update the label value
			
			TimeShow.text = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
		
		// This runs on the frame time runs out; the clamp then stops the countdown, so a level
		// set to 0 never shows the panel.
		if(timer <= 0 && !BoolLevelFailed)
		{
			if(gobjPanelRewardVideo!=null)
			{
				gobjPanelRewardVideo.SetActive(true);
			}
			timer = 0;
		}
		}

	// Both branches clear boolCompletingOnlyOnce, so only the first outcome seen is handled.
	// Completion is tested first, so it wins if both flags are set in the same frame.
	if (boolCompletingOnlyOnce)
	{
				if(boolLevelComplete)
				{
					if(gameObject.GetComponent<AudioSource>()!=null && soundHandBrake!=null)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(soundHandBrake,1.0f);
					}
					
					// Invoke counts scaled time. The handbrake sound plays at once, the completion
					// sound at 1.5 s and the panel at 3 s.
					Invoke("MethodInvokingLevelCompleteSound",1.5f);
					
					Invoke("MethodLevelCompletePanelTrue",3.0f);
	
					boolCompletingOnlyOnce = false;						
		
										
					if(RewindSliderBtn!=null && RewindPlayBtn!=null)
					{
						RewindSliderBtn.SetActive(false);
						RewindPlayBtn.SetActive(false);
					}
					
					if(gobjParkingParticle!=null)
					{
						gobjParkingParticle.SetActive(false);
					}
						
					if(buttonPause != null)
					{
						buttonPause.SetActive(false);
					}
					
					// ParkingLot Depending Upon Condition
					if(gobjParkingLotDestination!=null)
					{
						// The destination lot turns blue now and green 2 s later, and the camera's
						// follow distance is set to 5.
						gobjParkingLotDestination.GetComponent<MeshRenderer>().material = matBlueParkingLot;
						Invoke("MethodChangeParLotToGreen",2.0f);
						
						gobjCam0.GetComponent<RCC_Camera>().TPSDistance = 5;
					}
	
				}
				else if(boolLevelFailed)
				{
					boolCompletingOnlyOnce = false;
					if(RewindSliderBtn!=null && RewindPlayBtn!=null)
					{
						RewindSliderBtn.SetActive(false);
						RewindPlayBtn.SetActive(false);
					}
						PlayerPrefs.SetInt("Intestritial",1);
					
					if(buttonPause != null)
					{
						buttonPause.SetActive(false);
					}
					
					pnlLevelFail.SetActive(true);
				}
				
		}
		
		
		
		}		
				
		public void RewindPlayClick()
		{
					// Time has to run before the Invoke, because Invoke counts scaled time and
					// would never elapse at timeScale 0.
					Time.timeScale=1.0f;
					RewindSliderBtn.SetActive(false);
					RewindPlayBtn.SetActive(false);
					Invoke("DElayPlay",1.5f);
									
					// When this changes the value, the slider's listeners fire and Draging runs on
					// both keepers.
					slider.maxValue = 498f;
					slider.value = 498f;
					
		}
		
		void DElayPlay()
		{
		// The flags are cleared in the same call that sets SaveLastPos back to true, so the next
		// Update cannot reopen the prompt for the same crash.
		ParkingController.VehicleDropBool = false;
		ParkingControllerAngled.VehicleDropBool = false;
		
		// Counts this rewind: 0 goes to 1, then 2. A further call reaches 3 and is set back to 2,
		// so the value never exceeds 2.
		if(RewindCounter <= 2)
					{
					RewindCounter+=1;
					}
					if(RewindCounter > 2)
					{
						RewindCounter = 2;
					}
					
					for(int i=0;i<RewindRigidBody.Length;i++)
					{	
						// Removes every constraint on each rewound body, including a FreezeAll
						// such as the one ParkingController's FalseRigid sets.
						RewindRigidBody[i].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
					}			
					SaveLastPos = true;
		}
		
		void MethodInvokingLevelCompleteSound()
		{
					if(gameObject.GetComponent<AudioSource>()!=null && soundLevelComplete!=null)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(soundLevelComplete,1.0f);
					}
					
					PlayerPrefs.SetInt("Intestritial",1);
		}
		
		void MethodAudioListenerTrue()
		{
					AudioListener.pause = true;
		}
		
		void MethodLevelCompletePanelTrue()
		{
				if(pnlLevelComplete!=null)
				{
					pnlLevelComplete.SetActive (true);
				}						
		}
		

		
				
		
		public void ButtonPause()
		{
			if(buttonPause != null)
			{
				buttonPause.SetActive(false);
			}
			
			if(pnlLevelPause != null)
			{
				pnlLevelPause.SetActive(true);
			}
			isPause = true;
			// Setting isPause also stops Update from opening the crash prompt while the game is
			// paused.
			Time.timeScale = 0;
			
		}

		public void ButtonResume()
		{
			if (buttonPause != null)
			{
				buttonPause.SetActive(true);
			}
			
			if(pnlLevelPause != null)
			{
				pnlLevelPause.SetActive(false);
			}
			isPause = false;
			Time.timeScale = 1;
		}
			
		
		public void ButtonRestart()
		{
			SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
		}
		
		public void ButtonMainMenu()
		{
			Time.timeScale = 1;
			SceneManager.LoadScene (0);
		}
		
		public void ButtonNext()
		{
			// Loads the next build index, falling back to scene 0 from scene 0 or from the last
			// scene; for example, with 5 scenes, index 4 goes to 0.
			if (SceneManager.GetActiveScene().buildIndex != 0) 
			{
				if ((SceneManager.GetActiveScene().buildIndex != Application.levelCount - 1)) 
				{
					SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex + 1);
				} 
				else 
				{
					SceneManager.LoadScene (0);
				}
			} 
			else 
			{
				SceneManager.LoadScene (0);
			}
		}
		
		public void ButtonRewardVideoYes()
		{	
					if(RewardAdDialogue!=null)
					{
						RewardAdDialogue.SetActive(false);
					}
					// Time is still frozen from the crash, and the slider drives the keepers again
					// because SaveLastPos is false.
					RewindSliderBtn.SetActive(true);
					RewindPlayBtn.SetActive(true);
					SaveLastPos = false;
					RewindCounter = 0;
		}
		

		
		public void RewardVideoNo()
		{
			gobjPanelRewardVideo.SetActive(false);
			RewardAdDialogue.SetActive(false);
			// The next Update's one-time failure branch picks this up and shows the fail panel.
			BoolLevelFailed = true;
						
		}
		
		void MethodChangeParLotToGreen()
		{
				// ParkingLot Depending Upon Condition
			if (gobjParkingLotDestination!=null)
			{
				gobjParkingLotDestination.GetComponent<MeshRenderer>().material = matGreenParkingLot;
			}
		}
}
