using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using System.Collections;
using UnityEngine.SceneManagement;
public class GameMangerScripts : MonoBehaviour {

	MenuManagerScippts MainMenuScript;
	PlayerTrigger TriigerScript;

	//********************************************************
	[Tooltip("Control Skybox Rotation Speed.")]
    public float skyboxRotationSpeed;
    private Material currentSkyboxx;
    public bool RotateSkybox;

    //******************************
    //***Timer********
    public Text TimeShow;
    public float timer;
    public bool PauseTime;
    int minutes, seconds, fraction;
    public bool useTimer;
    public bool StartTimer;
    //***Timer********
	
	public bool NextCallBool;

	//Car Race Start ETC Objects
	public Text RaceInfo;

	//Car Race Start ETC Objects

	//Player Vehicle References
	public GameObject[] PlayerVehicles;
    public int currentVehicle;
    public int TotalPalyerCar;
    public GameObject CurrentPlayerVehicle;
	public GameObject Ball;


    public RCC_Camera PlayerCamera;
	RCC_CarControllerV3 [] PlaeyrVehicleScripts;
	RCC_CarControllerV3 RCCPlayer;
	//Player Vehicle References




	//UI ELEMENTS
	public Transform SpawnPosition;
	public GameObject PausButton;
	public GameObject LevelPausedPenal;
	public GameObject LevelCompletePenal;
	public GameObject LevelFailedPenal;




	//Button Level Comle
	public GameObject LvlCompNexttBtn;
	public GameObject LvlCompRestartBtn;
	public GameObject LvlCompMainMenuBtn;

	//Button Level Paused
	public GameObject LvlPaueRsesumeBtn;
	public GameObject LvlPaueRestartBtn;
	public GameObject LvlPaueMainMenuBtn;

	//Button Level Faile
	public GameObject LvlFailRestartBtn;
	public GameObject LvlFailMainMenuBtn;

	//Check Levels
	public GameObject [] level;

    public bool LevelCompleteCallOnce;
    public bool LevelFailedCallOnce;



    public bool DownForceBool;
    public float UPxRotation;
    public float DownxRotation;



    	//*****   INt Values
    public int CurrrentLevel;
    public int CurrentEnviromentss;


    public int UnlockNextLevel;





    //Nitro
    public GameObject UnchilledPlayer;
    //Nitro
    public GameObject NOSBtn;
    public GameObject carFlames;
    public Image NosImage;
    public bool NosBool;
    public bool FillBool;

    public Text CurrentLevelTxt;

    public Animator Level10Ramp;
    public Animator Level10Last;
    public Animator Level21Last;
    public Animator Level21Back;
    public Animator Level21Ground;
    public bool FrontClliders;
    public bool InFootBallLevel;


    public Text TotalGoalsText;
    public Text LevelStatusTxt;
    public int TotalGoalsLeft;
    public int TotalDestroyeBall;
    public GameObject BallRemainingPanel;
    public PlaneScript PlaneScriptt;
    public bool IsBallDestroye;
    public bool AllBallsDestroye;
    public bool LevelStatusShowBool;

    public GameObject FootBallColl;
    public bool PlaneMoving;
    public GameObject PlaneObject;
    public GameObject LoadingPenel;
    public Image LoadingScreen;
    public bool LoadScreen;
    public bool JumpClear;
    public bool simplestunts;
    public bool LoadingScreenbool;
    public bool RestartLoadbool;
    public AudioSource BallSound;
    public AudioSource NitroSound;
    public AudioSource ScoreSound;
    public SmoothFollow SmoothCamera;
    public RCC_CarControllerV3 PlayerCarrrrr;
    public Text ScoreText;
    public float CurrentScore;
    public bool StartScore;
    private int playServiceChecker;



    public int TotalSocred;
    public Text CurrentScoreText;
    public Text TotalScoreText;
    public GameObject TimePenal;
    public GameObject HitsPenal;



    bool RewardTimeBool = false;

    public GameObject hilighter;

    public GameObject Rate_Us_Panel;
    public GameObject Resetbtn;
    public GameObject direction_cube;

    public Button racebtn;
    public Button brakebtn;
    public Button rightbtn;
    public Button leftbtn;
    public Button handbrakebtn;
    public INAPP _inapp;
    public GameObject unlockallcarsbtn1;
    public GameObject unlockallcarsbtn2;
    public GameObject unlockallcarsbtn3;
    public int ResetPos;
    static bool LoadAd = false;
    int Oncetime = 0;
    int OnceHits = 0;
    public bool AboveLevel38;
    public bool NosOnlySound;

    RectangleBannerAd_aa rectangleBannerAd_aaGM;

    AdsCallerManager Adobj;

    public ChangeCamAng ResetCamAnglScript;

    int LevelNumber;
    int aeroplaneLevelnumvber;
    int StuntsLevelNumber;

	private void Start()
	{

        ResetCamAnglScript = FindObjectOfType<ChangeCamAng>();

        NOSBtn.GetComponent<Button>().enabled=true;

        Time.timeScale = 1;
		
		playServiceChecker = PlayerPrefs.GetInt("PlaysrvicChecker");

        PlayerPrefs.SetInt("blinker", Application.loadedLevel - 1);

        BallSound.enabled = false;

        PlayerPrefs.SetInt("RewardWacthed", 0);

        LoadingScreen.fillAmount -= 5 * Time.deltaTime;
        Handheld.StopActivityIndicator();
        Invoke("loadingPanelHIde", 2);
        _inapp = FindObjectOfType<INAPP>();
        if (_inapp != null)
        {
            _inapp.LinkGameManager();
        }

        GiveUnlockAllCarProduct();

        SetValues();

        GetCanvasObject();
        HideCanvasObjects();
		PlayerSpawn ();

		PlayerVehcleControlable (false);
		
        MainMenuScript = FindObjectOfType<MenuManagerScippts>();
        RCCPlayer = FindObjectOfType<RCC_CarControllerV3>();
		TriigerScript = FindObjectOfType<PlayerTrigger>();
		PlaneScriptt = FindObjectOfType<PlaneScript>();
        PlayerCarrrrr = CurrentPlayerVehicle.GetComponent<RCC_CarControllerV3>();
        Rb = CurrentPlayerVehicle.GetComponent<Rigidbody>();

        StartCoroutine(RaceInfoText ());
        //Nitro Stuff
        carFlames.SetActive (false);
        NosImage.fillAmount = 1;

        //Level 10
		Level10Ramp.enabled = false;

        Level10Last.enabled = false;
        //Level 10



        Level21Back.enabled = false;
        Level21Ground.enabled = false;

        Level21Last.enabled = false;





        CheckLockValues();


        Controlls();

        fotballllevel();

        if (!AboveLevel38 && CurrrentLevel > 38)
        {
          
            CurrentPlayerVehicle.GetComponent<RCC_CarControllerV3>().maxspeed = 80;
            CurrentPlayerVehicle.GetComponent<RCC_CarControllerV3>().engineTorque = 3000;
        }
        AllBallsDestroye = true;


        rectangleBannerAd_aaGM = (RectangleBannerAd_aa)FindObjectOfType(typeof(RectangleBannerAd_aa));
        Adobj = (AdsCallerManager)FindObjectOfType(typeof(AdsCallerManager));
        BannerAdsHide();

        LevelNumber = CurrrentLevel;
        aeroplaneLevelnumvber = CurrrentLevel - 28;
        StuntsLevelNumber = CurrrentLevel - 38;
        
        if (CurrrentLevel <= 18)
        {
            CustomAnalytics.logDesignEvent("football" + LevelNumber + "_start");
        }
        else if (CurrrentLevel >= 29 && CurrrentLevel <= 38)
        {
            CustomAnalytics.logDesignEvent("aeroplane" + aeroplaneLevelnumvber + "_start");
        }
        else if (CurrrentLevel >= 39)
        {
            CustomAnalytics.logDesignEvent("stunt" + StuntsLevelNumber + "_start");
        }
    }

    public void CheckLockValues()
    {
        if (CurrrentLevel <= 18)
        {
            UnlockNextLevel = CurrrentLevel + 1;
        }
        else if (CurrrentLevel > 18 && CurrrentLevel < 29)
        {
            UnlockNextLevel = CurrrentLevel - 19 + 1;
        }
        else if (CurrrentLevel > 28 && CurrrentLevel < 38)
        {
            UnlockNextLevel = CurrrentLevel - 28 + 1;
        }
        else if (CurrrentLevel > 38 && CurrrentLevel < 48)
        {
            UnlockNextLevel = CurrrentLevel - 38 + 1;
        }
    }

    public void Controlls()
    {
        if (PlayerPrefs.GetInt("Controls") == 0)
        {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        }
        else if (PlayerPrefs.GetInt("Controls") == 1)
        {
            RCC_Settings.instance.useSteeringWheelForSteering = true;
        }
        else if (PlayerPrefs.GetInt("Controls") == 2)
        {
            RCC_Settings.instance.useAccelerometerForSteering = true;
        }
    }

    public IEnumerator RaceInfoText()
    {
        racebtn.GetComponent<RCC_UIController>().pressing = false;
        brakebtn.GetComponent<RCC_UIController>().pressing = false;
        rightbtn.GetComponent<RCC_UIController>().pressing = false;
        leftbtn.GetComponent<RCC_UIController>().pressing = false;
        handbrakebtn.GetComponent<RCC_UIController>().pressing = false;
        yield return new WaitForSeconds(1);
        CurrentPlayerVehicle.GetComponent<Rigidbody>().isKinematic = true;
        RaceInfo.text = "3";
        yield return new WaitForSeconds(1);
        CurrentPlayerVehicle.GetComponent<Rigidbody>().isKinematic = true;
        RaceInfo.text = "2";
        yield return new WaitForSeconds(1);
        RaceInfo.text = "1";
        yield return new WaitForSeconds(1);
        RaceInfo.text = "GO";
        yield return new WaitForSeconds(0.5f);
        RaceInfo.text = "START NOW";
        yield return new WaitForSeconds(0.1f);
        RaceInfo.text = "";
        PlayerVehcleControlable(true);
        LevelStatusShowBool = true;
        StartScore = true;
        CheckLevelsStatusText();
        CheckPlaneLevels();
        CurrentPlayerVehicle.GetComponent<Rigidbody>().isKinematic = false;
    }

    public void PlayerVehcleControlable(bool carControl)
    {
        if (!carControl)
        {
            CurrentPlayerVehicle.GetComponent<RCC_CarControllerV3>().canControl = false;
        }
        else if (carControl)
        {
            CurrentPlayerVehicle.GetComponent<RCC_CarControllerV3>().canControl = true;
        }
    }

    public void PlayerSpawn()
    {
        PlaeyrVehicleScripts = new RCC_CarControllerV3[TotalPalyerCar];
        CurrentPlayerVehicle = Instantiate(PlayerVehicles[PlayerPrefs.GetInt("SelectedVehicle")], SpawnPosition.position, SpawnPosition.rotation);
        PlayerCamera.playerCar = CurrentPlayerVehicle.transform;
        CurrentPlayerVehicle.name = "Player";
        PlayerCamera.transform.position = CurrentPlayerVehicle.transform.position;
        PlayerCamera.transform.rotation = CurrentPlayerVehicle.transform.rotation;
        carFlames = CurrentPlayerVehicle.GetComponent<PlayerTrigger>().CarFlames;
        carFlames.SetActive(false);
    }

    public void GetCanvasObject()
    {

        timer = level[CurrrentLevel].GetComponent<LevelData>().Timer;
        useTimer = level[CurrrentLevel].GetComponent<LevelData>().UseTimer;




        PlayerCamera = GameObject.Find("RCCCamera").GetComponent<RCC_Camera>();
        SpawnPosition = level[CurrrentLevel].GetComponent<LevelData>().SpawnPoint;
        PausButton = GameObject.Find("RCCCanvas/NewObjects/PauseBtn");
        LevelCompletePenal = GameObject.Find("RCCCanvas/NewObjects/LvlCpmpletePenel");
		LevelPausedPenal = GameObject.Find ("RCCCanvas/NewObjects/LvlPausedPenel");
		LevelFailedPenal = GameObject.Find ("RCCCanvas/NewObjects/LvlFailedPenel");

        BallRemainingPanel = GameObject.Find("RCCCanvas/NewObjects/RemainingBallPanel");
    }
    public void HideCanvasObjects()
    {

		LevelPausedPenal.SetActive (false);
        LevelCompletePenal.SetActive(false);
		LevelFailedPenal.SetActive (false);

        LevelFailedCallOnce=true;
        LevelCompleteCallOnce=true;
        BallRemainingPanel.SetActive(false);
    }





    public void DownForceBtn()
    {
        if (DownForceBool)
        {
            CurrentPlayerVehicle.transform.eulerAngles = new Vector3(UPxRotation * Time.deltaTime, CurrentPlayerVehicle.transform.eulerAngles.y, CurrentPlayerVehicle.transform.eulerAngles.z);
        }
    }
    public void UpForceBtn()
    {
        if (DownForceBool)
        {
            CurrentPlayerVehicle.transform.eulerAngles = new Vector3(DownxRotation * Time.deltaTime, CurrentPlayerVehicle.transform.eulerAngles.y, CurrentPlayerVehicle.transform.eulerAngles.z);
        }
    }
   
 
    public void TimerCount()
    {
        if(LevelCompleteCallOnce || LevelFailedCallOnce)
        {

        
        if (useTimer)
        {
            if (!PauseTime)
            {
                timer -= Time.deltaTime;
                minutes = (int)timer / 60;
                seconds = (int)timer % 60;
                fraction = (int)(timer * 100) % 100;
                TimeShow.text = string.Format("{0:00}:{1:00}", minutes, seconds);

            }
            if (timer <= 0)
            {

                if (playServiceChecker == 1)
                {
                    if (Oncetime == 0)
                    {
                        TimePenal.SetActive(true);
                        Time.timeScale = 0;
                        AudioListener.volume = 0;
                        Oncetime = 1;
                    }
                    else if (!TimePenal.activeSelf)
                        LevelFailedcall();


                }
                else
                    LevelFailedcall();
            }

        }
        }


    }

	public void Pausebutton()
	{
		if (playServiceChecker == 1) {
			BannerAdsShow ();
			PlayerPrefs.SetInt ("PauseAdCallDB", 1);
			Debug.Log ("pause ad calling");
		} 

        LevelPausedPenal.SetActive (true);
        AudioListener.volume = 0;
       
        PausButton.SetActive (false);

        LevelFailedCallOnce = false;
        LevelCompleteCallOnce = false;
        Time.timeScale = 0;
	
	}







	public void ResumeButton()
	{
        Time.timeScale = 1;


        LevelPausedPenal.SetActive (false);
        AudioListener.volume = 1;
       

		PausButton.SetActive (true);
        LevelFailedCallOnce = true;
        LevelCompleteCallOnce = true;


        if (SystemInfo.systemMemorySize > 1024)
        {
            BannerAdsHide();
            Invoke("BannerAdsHide", 3);
         
        }
    }

	public void RestartLevel()
	{
		Time.timeScale = 1;
        AudioListener.volume = 1;



        RestartLoadbool = true;

        hilighter.SetActive(false);

        CurrentPlayerVehicle.transform.eulerAngles = new Vector3(0, 0, 0);

        if (CurrrentLevel <= 18)
        {
            CustomAnalytics.logDesignEvent("football" + LevelNumber + "_restart");
        }
        else if (CurrrentLevel >= 29 && CurrrentLevel <= 38)
        {
            CustomAnalytics.logDesignEvent("aeroplane" + aeroplaneLevelnumvber + "_restart");
        }
        else if (CurrrentLevel >= 39)
        {
            CustomAnalytics.logDesignEvent("stunt" + StuntsLevelNumber + "_restart");
        }

        if (SystemInfo.systemMemorySize > 1024)
        {
            BannerAdsHide();
        }
    }

	public void LoadScene(string SceneName)
	{
		StartCoroutine (Load());

		Time.timeScale = 1;
        AudioListener.volume = 1;

        LoadingScreenbool = true;
	



    }
    public void NextBtn()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        TotalGoalsLeft = 0;
        CheckEnviroment();

        if (CurrrentLevel == 4 || CurrrentLevel == 8)
        {
            SpwanPlayerr();
            NextCallBool = true;
            RemoveEnviroment();
            TriigerScript.LevelClear = false;
        }
        else if (CurrrentLevel == 10 || CurrrentLevel > 28)
        {
            LoadScreen = true;
        }

       
        CheckLockValues();
        hilighter.SetActive(false);

        StartCoroutine(RaceInfoText());

        CurrentPlayerVehicle.transform.eulerAngles = new Vector3(0, CurrentPlayerVehicle.transform.eulerAngles.y,0);
        CurrentPlayerVehicle.GetComponent<Rigidbody>().isKinematic=true;


        LoadScreen = true;
        if (SystemInfo.systemMemorySize > 1024)
        {
            BannerAdsHide();
        }
    }


    public void LevelCompletecall()
    {
        LevelFailedCallOnce = false;
        if (LevelCompleteCallOnce)
        {
            Oncetime = 0;
            OnceHits = 0;
           
            if (CurrrentLevel == 19 || CurrrentLevel == 38 || CurrrentLevel == level.Length - 1)
            {
                LvlCompNexttBtn.SetActive(false);
            }
            StartTimer = false;
            TimeShow.text = "";

            LevelPausedPenal.SetActive(false);
            LevelCompletePenal.SetActive(true);
            LevelFailedPenal.SetActive(false);
           

            Invoke("DeleyCall", 0);

            AudioListener.volume = 0;
            LevelCompleteCallOnce = false;
            //Saving Is done here


            LevelUnlocking();



            int Score = 1000;


            PlayerPrefs.SetInt("GameScore", Score);
            PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + Score);

            CurrentScoreText.text = "" + Score;
            TotalScoreText.text = "" + PlayerPrefs.GetInt("TotalScore");

            ScoreText.text = "";
            CurrentScore = 0;
            StartScore = false;
			PlayerPrefs.SetInt ("RateusPanel", PlayerPrefs.GetInt ("RateusPanel") + 1);
            if (PlayerPrefs.GetInt("RateusPanel") == 3)
            {
                BannerAdsHide();
                Rate_Us_Panel.SetActive(true);
                PlayerPrefs.SetInt("RateusPanel", 0);
            }
            else if (PlayerPrefs.GetInt("RateusPanel") > 0)
            {

                if (playServiceChecker == 1)
                {
                    BannerAdsShow();
                    PlayerPrefs.SetInt("LvlCompleteAdCallDB", 1);
                }
                Debug.Log("no need of rect banner");
            }

            //ANalytics


            if (CurrrentLevel <= 18)
            {

                if (PlayerPrefs.GetInt("FirstAttempt" + LevelNumber) == 0)
                {
                    CustomAnalytics.logDesignEvent("football" + LevelNumber + "_clear_1stattempt");
                    PlayerPrefs.SetInt("FirstAttempt" + LevelNumber, 1);
                }
                CustomAnalytics.logDesignEvent("football" + LevelNumber + "_clear_overall");
            }
            else if (CurrrentLevel >= 29 && CurrrentLevel <= 38)
            {
                if (PlayerPrefs.GetInt("FirstAttempt" + LevelNumber) == 0)
                {
                    CustomAnalytics.logDesignEvent("aeroplane" + aeroplaneLevelnumvber + "_clear_1stattempt");
                    PlayerPrefs.SetInt("FirstAttempt" + LevelNumber, 1);
                }
                CustomAnalytics.logDesignEvent("aeroplane" + aeroplaneLevelnumvber + "_clear_overall");
            }
            else if (CurrrentLevel >= 39)
            {
                if (PlayerPrefs.GetInt("FirstAttempt" + LevelNumber) == 0)
                {
                    CustomAnalytics.logDesignEvent("stunt" + StuntsLevelNumber + "_clear_1stattempt");
                    PlayerPrefs.SetInt("FirstAttempt" + LevelNumber, 1);
                }
                CustomAnalytics.logDesignEvent("stunt" + StuntsLevelNumber + "_clear_overall");
            }
        }
    }

    public void LevelFailedcall()
    {
        LevelCompleteCallOnce = false;
        if (LevelFailedCallOnce)
        {
            Oncetime = 0;
            OnceHits = 0;
                          if (playServiceChecker == 1)
                          {
                              BannerAdsShow();

                PlayerPrefs.SetInt("LvlFailedAdCallDB", 1);
                         }


            StartTimer = false;
            TimeShow.text = "";



            LevelPausedPenal.SetActive(false);
            LevelCompletePenal.SetActive(false);
            LevelFailedPenal.SetActive(true);

            Invoke("DeleyCall", 0.5f);
            AudioListener.volume = 0;
            LevelFailedCallOnce = false;



            if (CurrrentLevel <= 18)
            {
                if (PlayerPrefs.GetInt("FirstAttempt" + LevelNumber) == 0)
                {
                    CustomAnalytics.logDesignEvent("football" + LevelNumber + "_fail_1stattempt");
                    PlayerPrefs.SetInt("FirstAttempt" + LevelNumber, 1);
                }
                CustomAnalytics.logDesignEvent("football" + LevelNumber + "_fail_overall");
            }
            else if (CurrrentLevel >= 29 && CurrrentLevel <= 38)
            {
                if (PlayerPrefs.GetInt("FirstAttempt" + LevelNumber) == 0)
                {
                    CustomAnalytics.logDesignEvent("aeroplane" + aeroplaneLevelnumvber + "_fail_1stattempt");
                    PlayerPrefs.SetInt("FirstAttempt" + LevelNumber, 1);

                }
                CustomAnalytics.logDesignEvent("aeroplane" + aeroplaneLevelnumvber + "_fail_overall");
            }
            else if (CurrrentLevel >= 39)
            {
                if (PlayerPrefs.GetInt("FirstAttempt" + LevelNumber) == 0)
                {
                    CustomAnalytics.logDesignEvent("stunt" + StuntsLevelNumber + "_fail_1stattempt");
                    PlayerPrefs.SetInt("FirstAttempt" + LevelNumber, 1);
                }
                CustomAnalytics.logDesignEvent("stunt" + StuntsLevelNumber + "_fail_overall");
            }
        }
    }

    public void DeleyCall()
    {
        
        Time.timeScale = 0;
        Time.timeScale = 1;
    }
    IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);




    }

	public void SetValues()
	{
        CurrrentLevel = PlayerPrefs.GetInt("Level");
        if (CurrrentLevel == level.Length - 1 || CurrrentLevel > 27)
        {
            level[CurrrentLevel].SetActive(true);
        }
        else
        {
            level[CurrrentLevel].SetActive(true);
            level[CurrrentLevel+1].SetActive(true);

        }
    }

    public void CheckEnviroment()
    {
        CurrrentLevel++;
        if (CurrrentLevel == level.Length - 1 || CurrrentLevel > 27)
        {
            level[CurrrentLevel].SetActive(true);
            PlayerPrefs.SetInt("Level", CurrrentLevel);
        }
        else
        {
            level[CurrrentLevel + 1].SetActive(true);
            PlayerPrefs.SetInt("Level", CurrrentLevel);
        }
        LevelCompletePenal.SetActive(false);
        function_completelevel();

        fotballllevel();

    }
	public void RemoveEnviroment()
	{
        if (NextCallBool)
        {
            LevelFailedCallOnce = true;
            LevelCompleteCallOnce = true;
            level[CurrrentLevel - 1].SetActive(false);
            NextCallBool = false;
        }
    }
   public void UnchiledPlayer()
    {
        CurrentPlayerVehicle.transform.parent = null;
    }
	public void SpwanPlayerr()
	{


       

        SpawnPosition = level[CurrrentLevel].GetComponent<LevelData>().SpawnPoint;
        CurrentPlayerVehicle.GetComponent<Rigidbody>().velocity = Vector3.zero;
        CurrentPlayerVehicle.transform.position = SpawnPosition.position;
        CurrentPlayerVehicle.transform.rotation = SpawnPosition.rotation;

        PlaneScriptt = FindObjectOfType<PlaneScript>();
        
        CheckPlaneLevels();
        LevelStatusShowBool = true;
        StartScore = true;

        CheckLevelsStatusText();

        
    }
   
    public void RestartCar()
    {
        SpawnPosition = level[CurrrentLevel].GetComponent<LevelData>().SpawnPoint2;
        CurrentPlayerVehicle.GetComponent<Rigidbody>().velocity = Vector3.zero;

        CurrentPlayerVehicle.transform.position = SpawnPosition.position;
        CurrentPlayerVehicle.transform.rotation = SpawnPosition.rotation;

    }

    public void NOSbtnPressed()
    {
        if (FillBool == false && NosImage.fillAmount >= 1)
        {
            NosBool = true;
            FillBool = true;
        }
    }








    public void CheckPlaneLevels()
    {
      
        if (CurrrentLevel == 29)
        {
            PlaneLevel1();
        }
        else if (CurrrentLevel == 30)
        {
            PlaneScriptt.PlaneMoveForward = true;
        }
        else if (CurrrentLevel == 31)
        {
       
            PlaneLevel2();
        }
        else if (CurrrentLevel == 32)
        {
            PlaneScriptt.PlaneMoveForward = true;
        }
        else if (CurrrentLevel == 36)
        {
            PlaneScriptt.PlaneMoveForward = true;
        }
        else if (CurrrentLevel == 37)
        {
            PlaneScriptt.PlaneMoveForward = true;
        }
        else if (CurrrentLevel == 38)
        {
            PlaneScriptt.PlaneMoveForward = true;
        }
        
      
}

    public void PlaneLevel1()
    {
        Level10Ramp.enabled = true;
        
        PlaneScriptt.PlaneMoveForward = true;


    }
    public void PlaneLevel2()
    {
       
        Level21Back.enabled = true;
        Level21Ground.enabled = true;
        PlaneScriptt.PlaneMoveForward = true;
       
    }

    public void PlaneLevel1Animation()
    {
    }
    public void PlaneLevel2Animation()
    {
    }

    public void ChangeCamera()
    {
        PlayerCamera.enabled = false;
        SmoothCamera.enabled = true;
        PlayerCamera.transform.position = Ball.transform.position;
        PlayerCamera.transform.rotation = Ball.transform.rotation;
    }
    public void CameraReset()
    {
        PlayerCamera.enabled = true;
        SmoothCamera.enabled = false;
        PlayerCamera.transform.position = CurrentPlayerVehicle.transform.position;
        PlayerCamera.transform.rotation = CurrentPlayerVehicle.transform.rotation;
    }

    public void CameraAnimationONN()
    {

    }
    public void CameraAnimationOFF()
    {
    }

    public void BallLeft()
    {
    }

    public void TimeScale()
    {
        Time.timeScale = 0.5f; 
    }

    public void FalsePanel()
    {
    }
    public void BallDestroyeCheck()
    {
       
        if (TotalDestroyeBall < 1)
        {
            TotalDestroyeBall++;
            LevelStatusTxt.text = ("The Ball Have been Destroyed!!");
            Invoke("LevelStatusHide", 1);
        }
        else
        {
            TotalDestroyeBall++;
            LevelFailedcall();
        }
    }
    public void BallKickONN()
    {
    }
    public void BallKickOOFF()
    {
    }

    //Make ball destroye
    public void Level25Checking()
    {
        if (!IsBallDestroye)
        {
            if (TotalGoalsLeft > 1)
            {
                TotalGoalsLeft--;
                TotalGoalsText.text = "" + (TotalGoalsLeft+1);
                IsBallDestroye = true;
                    Invoke("EnableBallBool",3);
                
            }
            else
            {
                TotalGoalsLeft--;
                TotalGoalsText.text = "" + TotalGoalsLeft;
                AllBallsDestroye = true;

                
                    if (playServiceChecker == 1)
                    {
                        if (OnceHits == 0)
                        {
                            HitsPenal.SetActive(true);
                            Time.timeScale = 0;
                        AudioListener.volume = 0;
                        OnceHits = 1;
                        }
                        else
                            LevelFailedcall();

                        
                    }
                else
                    LevelFailedcall();
                
            }

        }
    }


    //Make ball destroye

    public void TrafficLevelChecking()
    {
        if (!IsBallDestroye)
        {
            if (TotalGoalsLeft > 1)
            {
                TotalGoalsLeft--;
                TotalGoalsText.text = "" + TotalGoalsLeft;
                IsBallDestroye = true;
                Invoke("EnableBallBool", 3);
            }
            else
            {
                TotalGoalsLeft--;
                TotalGoalsText.text = "" + TotalGoalsLeft;
                AllBallsDestroye = true;
                LevelFailedcall();
               
            }

        }
    }
    public void EnableBallBool()
    {
        IsBallDestroye = false;
    }


public void Level22Clear()
    {
        if(TriigerScript.LevelClear && AllBallsDestroye == false)
        {
            Time.timeScale = 0;
            BallRemainingPanel.SetActive(true);
        }
        else if(TriigerScript.LevelClear && AllBallsDestroye == true)
        {
            LevelCompletecall();
        }
    }
    public void Level23Clear()
    {
        if (TriigerScript.Level23Clear && AllBallsDestroye == false)
        {
            Time.timeScale = 0;
            BallRemainingPanel.SetActive(true);
            Debug.Log("level 23 _" + TriigerScript.LevelClear + "_" + AllBallsDestroye + "_" + TriigerScript.Level23Clear);
        }
        else if (TriigerScript.LevelClear && AllBallsDestroye == true && TriigerScript.Level23Clear)
        {
            Debug.Log("else level 23 _" +  TriigerScript.LevelClear +"_"+ AllBallsDestroye+"_"+ TriigerScript.Level23Clear);
            LevelCompletecall();
        } 
    }
    public void Level24Clear()
    {
        if (AllBallsDestroye == false)
        {
            
            LevelCompletecall();
        }
        else
        {
            LevelFailedcall();
        }
    }
    public void RemainingBall()
    {
        BallRemainingPanel.SetActive(false);
    }

    public void CheckLevelsStatusText()
    {

        timer = level[CurrrentLevel].GetComponent<LevelData>().Timer;
        useTimer = level[CurrrentLevel].GetComponent<LevelData>().UseTimer;

        StartTimer = true;
        if (LevelStatusShowBool)
        {
            if (CurrrentLevel == 2)
            {
                LevelStatusTxt.text = ("Goal The Ball, To Complete The Mission");
                Invoke("LevelStatusHide", 3);
            }
           

            else if (CurrrentLevel == 1 || CurrrentLevel == 3 || CurrrentLevel == 5)
            {
                LevelStatusTxt.text = ("Go And Jump Into BasketBall");
                Invoke("LevelStatusHide", 5);
            }
           

            else if (CurrrentLevel == 18)
            {
                LevelStatusTxt.text = ("Go And Jump Into BasketBall");
                Invoke("LevelStatusHide", 5);
            }

            
            else if (CurrrentLevel == 3)
            {
                LevelStatusTxt.text = ("Go And Jump Into BasketBall");
                Invoke("LevelStatusHide", 5);
            }

            
            else if (CurrrentLevel == 19)
            {
                LevelStatusTxt.text = ("Throw The Ball Into Goal Pole,To Complete The Mission!!");
                Invoke("LevelStatusHide", 5);
            }
            
            else if (CurrrentLevel == 22)
            {
                LevelStatusTxt.text = ("Goal TWO Balls To Complete The Mission, Keep Speed Upto 40KMH!!");
                Invoke("LevelStatusHide", 5);
            }
            
            else if (CurrrentLevel == 24)
            {
                LevelStatusTxt.text = ("Goal Five Balls To Complete Mission!! ");
                Invoke("LevelStatusHide", 5);
            }

            
            else if (CurrrentLevel == 10)
            {
                LevelStatusTxt.text = ("Goal Three Balls, To Complete The Mission!!");
                Invoke("LevelStatusHide", 5);
            }
           
            else if (CurrrentLevel == 26)
            {
                LevelStatusTxt.text = ("Goal The Two Balls, Don't Hit Other Balls!!");
                Invoke("LevelStatusHide", 5);
            }
            
            else if (CurrrentLevel == 27)
            {
                LevelStatusTxt.text = ("Goal Five Balls, Keep Your Speed Upto 30KMH!!");
                Invoke("LevelStatusHide", 5);
            }
            
            else if (CurrrentLevel == 28)
            {
                LevelStatusTxt.text = ("Carry The Ball To Goal Pole And Remove Other Balls From The Way!!");
                Invoke("LevelStatusHide", 2.5f);
            }
            else if (CurrrentLevel == 29 || CurrrentLevel == 31)
            {
                LevelStatusTxt.text = ("Catch The Plane Before,It's Go Out Of Range!!");
                Invoke("LevelStatusHide", 3);
            }

           else if (CurrrentLevel == 30 || CurrrentLevel == 32)
            {
                LevelStatusTxt.text = ("Jump And Catch The Another Plane Before,It's Go Out Of Range!!");
                Invoke("LevelStatusHide", 3);
            }

            else if (CurrrentLevel == 33 || CurrrentLevel == 34)
            {
                LevelStatusTxt.text = ("Jump And Go To Building, Catch The Plane Before,It's Go Out Of Range!!");
                Invoke("LevelStatusHide", 3);
            }
          

            else if (CurrrentLevel == 35)
            {
                LevelStatusTxt.text = ("Jump And Go To Building, Catch The Plane Before,It's Go Out Of Range!!");
                Invoke("LevelStatusHide", 3);
            }
           
            else if (CurrrentLevel == 36)
            {
                LevelStatusTxt.text = ("Catch The Plane Before,It's Go Out Of Range!!");
                Invoke("LevelStatusHide", 3);
            }
            
            else if (CurrrentLevel == 37)
            {
                LevelStatusTxt.text = ("Jump And Go To Catch The Plane Before,It's Go Out Of Range!!");
                Invoke("LevelStatusHide", 3);
            }
            else
            {
                LevelStatusTxt.text = "";
            }
        }
    }
    public void CheckLevelsMissionText()
    {
        if (CurrrentLevel == 22)
        {
            TotalGoalsText.text = "TOTAL GOAL LEFT="+TotalGoalsLeft + "/" +"2";
        }
        

        else if (CurrrentLevel == 8)
        {
            TotalGoalsText.text = "HITS REMAINING="+ TotalGoalsLeft + "/" + "5";
        }
        else if (CurrrentLevel == 24)
        {
            TotalGoalsText.text = "TOTAL GOAL="+ TotalGoalsLeft + "/" + "5";
        }
       
        else if (CurrrentLevel == 10)
        {
            TotalGoalsText.text = "GOALs REMAINING=" + TotalGoalsLeft + "/" + "3";
        }
       
        else if (CurrrentLevel == 26)
        {
            TotalGoalsText.text = "HITTS REMAINING=" + TotalGoalsLeft + "/" + "5";
        }
      
        else if (CurrrentLevel == 27)
        {
            TotalGoalsText.text = "TOTAL GOAL=" + TotalGoalsLeft + "/" + "5";
        }
        else
        {
            TotalGoalsText.text = "";
        }
    }
   
    public void LevelStatusHide()
    {

        LevelStatusTxt.text = ("");
        LevelStatusTxt.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        ScoreSound.Stop();
      
      
    }


    //Unlocking Levels

    public void LevelUnlocking()
    {
        if (CurrrentLevel > 0 && CurrrentLevel <= 19)
        {
            if (UnlockNextLevel > PlayerPrefs.GetInt("BasketLevels"))
            {
                PlayerPrefs.SetInt("BasketLevels", UnlockNextLevel);


            }
        }

        else if (CurrrentLevel > 19 && CurrrentLevel < 28)
        {
            if (UnlockNextLevel > PlayerPrefs.GetInt("FootBallLevels"))
            {
                PlayerPrefs.SetInt("FootBallLevels", UnlockNextLevel);

            }
        }
      

        else if (CurrrentLevel > 28 && CurrrentLevel <= 38)
        {
            if (UnlockNextLevel > PlayerPrefs.GetInt("PlaneLevels"))
            {
                PlayerPrefs.SetInt("PlaneLevels", UnlockNextLevel);
              
            }
        }
       
        else if (CurrrentLevel > 38)
        {
            if (UnlockNextLevel > PlayerPrefs.GetInt("SimpleStuntsLevel"))
            {
                PlayerPrefs.SetInt("SimpleStuntsLevel", UnlockNextLevel);
            }
        }
       


    }

    ////*********************
    public void FootballLevel1()
    {
        if (TotalGoalsLeft > 1)

        {
            TotalGoalsLeft--;
            TotalGoalsText.text = "" + TotalGoalsLeft;
            LevelStatusTxt.text = ("GOAL SUCESSFULLY!!");
            ScoreSound.Play();
            Invoke("LevelStatusHide", 2);
        }
        else
        {
            TotalGoalsLeft--;
            TotalGoalsText.text = "" + TotalGoalsLeft;
            LevelCompletecall();
        }
    }

    public void FootballLevel2()
    {
       
            if (!IsBallDestroye)
            {
            if (TotalGoalsLeft > 1)
                {
               Debug.Log("TotalGoalsLeft _" + TotalGoalsLeft);
                TotalGoalsLeft--;
                    TotalGoalsText.text = "" + TotalGoalsLeft;
                    IsBallDestroye = true;
                  
                    Invoke("EnableBallBool", 0.001f);
                }
                else
                {
               Debug.Log("else_TotalGoalsLeft _" + TotalGoalsLeft);
                TotalGoalsLeft--;
                    TotalGoalsText.text = "" + TotalGoalsLeft;
                    AllBallsDestroye = true;
                
            }

        }
    }
    

    // Basket Levels


    public void FootballLevel3()
    {

        if (!IsBallDestroye)
        {
            if (TotalGoalsLeft > 1)
            {
                TotalGoalsLeft--;
                TotalGoalsText.text = "" + TotalGoalsLeft;
                IsBallDestroye = true;
                Invoke("EnableBallBool", 0.001f);
            }
            else
            {
                TotalGoalsLeft--;
                TotalGoalsText.text = "" + TotalGoalsLeft;
                AllBallsDestroye = true;
            }

        }
    }


    //Football Levels
    public void FootballLevel4()
    {
        if (TotalGoalsLeft > 1)
        {
            TotalGoalsLeft--;
            TotalGoalsText.text = "" + TotalGoalsLeft;
            LevelStatusTxt.text = ("GOAL SUCESSFULLY!!");
            ScoreSound.Play();
            Invoke("LevelStatusHide", 2);
            Invoke("EnableBallBool", 3);





        }
        else
        {
            TotalGoalsLeft--;
            TotalGoalsText.text = "" + TotalGoalsLeft;
            LevelCompletecall();
        }
    }

    //Basket Levels
    public void FootballLevel6()
    {
        if (TotalGoalsLeft > 1)
        {
            TotalGoalsLeft--;
            LevelStatusTxt.text = ("Goal Sucessfully!!");
            ScoreSound.Play();
            Invoke("LevelStatusHide", 2);


        }
        else
        {
            TotalGoalsLeft--;
            LevelCompletecall();
        }
    }
    // Basket Levels
    public void FootballLevel7()
    {
        if (TotalGoalsLeft > 1)
        {
            TotalGoalsLeft--;
            TotalGoalsText.text = "" + TotalGoalsLeft;
            LevelStatusTxt.text = ("GOAL SUCESSFULLY!!");
            ScoreSound.Play();
            Invoke("LevelStatusHide", 2);


        }
        else
        {
            TotalGoalsLeft--;
            TotalGoalsText.text = "" + TotalGoalsLeft;
            LevelCompletecall();
        }
    }
    //Football level

    public void FootballLevel8()
    {
        if (TotalDestroyeBall < 1)
        {
            TotalDestroyeBall++;
            LevelStatusTxt.text = ("Goal Sucessfully!!");
            ScoreSound.Play();
            Invoke("LevelStatusHide", 2);

        }
        else
        {
            TotalDestroyeBall++;
            LevelCompletecall();
        }
    }
    public void FootballLevel9()
    {
        if (!IsBallDestroye)
        {
            if (TotalGoalsLeft > 1)
            {
                TotalGoalsLeft--;
                TotalGoalsText.text = "" + TotalGoalsLeft;
                IsBallDestroye = true;
                LevelStatusTxt.text = ("Goal Sucessfully!!");
                ScoreSound.Play();
                Invoke("LevelStatusHide", 2);
                Invoke("EnableBallBool", 0.001f);
               
              
            }
            else
            {
                TotalGoalsLeft--;
                TotalGoalsText.text = "" + TotalGoalsLeft;
                AllBallsDestroye = true;
                LevelCompletecall();
            }

        }
    }
    //Football Levels




    public void CheckScore()
    {
      if (StartScore)
        {
            if (PlayerCarrrrr.speed >= 180)
            {
                CurrentScore += 27 * Time.deltaTime;
                ScoreText.text = "" + (int)CurrentScore;
            }
            else if (PlayerCarrrrr.speed >= 100)
            {
                CurrentScore += 20 * Time.deltaTime;
                ScoreText.text = "" + (int)CurrentScore;
            }
            else if (PlayerCarrrrr.speed >= 50)
            {
                CurrentScore += 13 * Time.deltaTime;
                ScoreText.text = "" + (int)CurrentScore;
            }
            else if (PlayerCarrrrr.speed >= 30)
            {
                CurrentScore += 10 * Time.deltaTime;
                ScoreText.text = "" + (int)CurrentScore;
            }
        }
    }

    // Reward Add
    public void GetTime()
    {
        RewardTimeBool = true;
        PlayerPrefs.SetInt("RewardAdCallDB", 1);

    }
    public void GetHits()
    {
        PlayerPrefs.SetInt("RewardAdCallDB", 1);
    }
    public void CancleReaward()
    {
        Time.timeScale = 1;
        TimePenal.SetActive(false);
        HitsPenal.SetActive(false);
        LevelFailedcall();
    }
    // Reward Add



    public void Rate_us_click()
    {

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            #if UNITY_IPHONE || UNITY_IOS
                       
           Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID");
            PlayerPrefs.SetInt("RateusPanel",5);
            #else
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntcar");
             PlayerPrefs.SetInt("RateusPanel", 5);
            #endif
        }
    }
    public void Later_Rate()
    {
        BannerAdsShow();
    }
    public void function_completelevel()
    {
        FrontClliders = false;
        UnchiledPlayer();
        SpwanPlayerr();

        NextCallBool = true;
        RemoveEnviroment();

        Time.timeScale = 1;
    }


    //IAP
    public void BuyUnlockAllcarClick_Pack1()
    {
        _inapp.BuyUnlockCarsProduct1_Click();
    }
    public void BuyUnlockAllcarClick_Pack2()
    {
        _inapp.BuyUnlockCarsProduct2_Click();
    }
    public void BuyUnlockAllcarClick_Pack3()
    {
        _inapp.BuyUnlockCarsProduct3_Click();
    }
    public void GiveUnlockAllCarProduct()
    {
        if (PlayerPrefs.GetInt("SelectedVehicle" + 1) == 1 && PlayerPrefs.GetInt("SelectedVehicle" + 2) == 1 && PlayerPrefs.GetInt("SelectedVehicle" + 3) == 1)
        {
            unlockallcarsbtn1.SetActive(false);
        }
        if (PlayerPrefs.GetInt("SelectedVehicle" + 4) == 1 && PlayerPrefs.GetInt("SelectedVehicle" + 5) == 1)
        {
            unlockallcarsbtn2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("SelectedVehicle" + 6) == 1 && PlayerPrefs.GetInt("SelectedVehicle" + 12) == 1 && PlayerPrefs.GetInt("SelectedVehicle" + 13) == 1)
        {
            unlockallcarsbtn3.SetActive(false);
        }
    }
    //IAP

    public void fotballllevel()
    {
        if (CurrrentLevel == 4)
        {
            TotalGoalsLeft = 10;
        }
        else if (CurrrentLevel == 6)
        {
            TotalGoalsLeft = 4;
        }
        else if (CurrrentLevel == 22)
        {
            TotalGoalsLeft = 3;
        }
        else if (CurrrentLevel == 8)
        {
            TotalGoalsLeft = 5;
        }
        else if (CurrrentLevel == 24)
        {
            TotalGoalsLeft = 5;
        }

        else if (CurrrentLevel == 10)
        {
            TotalGoalsLeft = 3;
        }

        else if (CurrrentLevel == 26)
        {
            TotalGoalsLeft = 5;
        }

        else if (CurrrentLevel == 27)
        {
            TotalGoalsLeft = 5;
        }
        else
        {
            TotalGoalsText.text = "";
        }
    }


    void loadingPanelHIde()
    {
        LoadingPenel.SetActive(false);
    }
    IEnumerator bannerShow()
    {
        yield return new WaitForSeconds(2);
        if (Adobj != null)
        {
            Adobj.RequestBanner();
        }

    }

    void BannerAdsShow()
    {

        if (Rate_Us_Panel.activeInHierarchy == false)
        {

            if (rectangleBannerAd_aaGM != null)
            {
                rectangleBannerAd_aaGM.RequestBanner();
            }

            else
            {
                rectangleBannerAd_aaGM = (RectangleBannerAd_aa)FindObjectOfType(typeof(RectangleBannerAd_aa));
            }

            if (Adobj != null)
            {
                Adobj.RequestBanner();
            }
            else
            {
                Adobj = FindObjectOfType<AdsCallerManager>();
            }
        }
    }
    void BannerAdsHide()
    {
        if (rectangleBannerAd_aaGM != null)
        {
            rectangleBannerAd_aaGM.HideBanner();
        }
        else
        {
            rectangleBannerAd_aaGM = (RectangleBannerAd_aa)FindObjectOfType(typeof(RectangleBannerAd_aa));
        }
        if (Adobj != null)
        {
            Adobj.HideBanner();

        }
        else
        {
            Adobj = FindObjectOfType<AdsCallerManager>();
        }
    }
    void OnDisable()
    {
        StopAllCoroutines();
        CancelInvoke();
        BannerAdsHide();
    }

    Rigidbody Rb;
    public GameObject ParticleObject;
    private void Update()
    {
        if (Rb.velocity.magnitude > 10)
        {
            ParticleObject.SetActive(true);
            
        }
        else
        {
            ParticleObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("RewardWacthed") == 1)
        {
            if (RewardTimeBool)
            {
                timer = 30;
                TimePenal.SetActive(false);
                RewardTimeBool = false;
            }
            else
            {
                TotalGoalsLeft = 2;
                TotalGoalsText.text = "" + TotalGoalsLeft;
                HitsPenal.SetActive(false);
            }
            Time.timeScale = 1;
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("RewardWacthed", 0);
        }
        else if (PlayerPrefs.GetInt("RewardWacthed") == 2)
        {
            CancleReaward();
            PlayerPrefs.SetInt("RewardWacthed", 0);
        }


        



        CheckLevelsMissionText();
        CheckScore();




        if (FrontClliders)
        {
            Physics.IgnoreLayerCollision(8, 9,true);
        }
        else if (!FrontClliders)
        {
            Physics.IgnoreLayerCollision(8, 9, false);

        }


        if (StartTimer)
        {
            TimerCount();
        }


        if (NosBool == true)
        {


            carFlames.SetActive(true);
            NitroSound.Play();
            if (NosOnlySound == false)
            {
                CurrentPlayerVehicle.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0, 0, 20), ForceMode.VelocityChange);
            }
            NosBool = false;
        }
        if (FillBool == true)
        {
            NosImage.fillAmount -= 0.15f * Time.deltaTime;

            if (NosImage.fillAmount <= 0)
            {
                FillBool = false;

                carFlames.SetActive(false);
                NitroSound.Stop();

            }

        }
        else
        {

            NosImage.fillAmount += 0.15f * Time.deltaTime;

        }




        //*****************************
        //Loading Scene

        if (LoadScreen)
        {
            LoadingPenel.SetActive(true);
            LoadingScreen.fillAmount -= 0.5f * Time.deltaTime;
            if (LoadingScreen.fillAmount <= 0)
            {

                RestartLevel();

                LoadScreen = false;
            }
        }
        //Loading Scene


        else if (LoadingScreenbool)
        {
            LoadingPenel.SetActive(true);
            LoadingScreen.fillAmount -= 0.5f * Time.deltaTime;
            if (LoadingScreen.fillAmount <= 0)
            {

                SceneManager.LoadScene(1);

                LoadingScreenbool = false;
            }
        }
        else if (RestartLoadbool)
        {
            LoadingPenel.SetActive(true);
            LoadingScreen.fillAmount -= 0.5f * Time.deltaTime;
            if (LoadingScreen.fillAmount <= 0)
            {
             
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

                RestartLoadbool = false;
            }
        }

    }
	public void ResetCar()
	{

        if (!simplestunts)
        {
            if (JumpClear)
            {
                SpawnPosition = level[CurrrentLevel].GetComponent<LevelData>().SpawnPoint2;
            }
            else if (!JumpClear)
            {
                SpawnPosition = level[CurrrentLevel].GetComponent<LevelData>().SpawnPoint;

            }
        }
        else
        {
                SpawnPosition = level[CurrrentLevel].GetComponent<LevelData>().Checkpoints[ResetPos];
        }

   
        CurrentPlayerVehicle.GetComponent<Rigidbody> ().velocity = Vector3.zero;

        CurrentPlayerVehicle.transform.position = SpawnPosition.position;
        CurrentPlayerVehicle.transform.rotation = SpawnPosition.rotation;


        PlayerCamera.transform.parent = null;

        hilighter.SetActive(false);
       
        if(ResetCamAnglScript != null)
        {
            ResetCamAnglScript.DisableSidecam();
        }
    }

}

//IAP products
public enum keyIAP
{

	ONSALE499T ,
	ONSALE1299 ,
	ONSALE599T ,
	INAPP70230000009,
	INAPP80930000009,
	INAPP61830000009,
	INAPP71630000009,
    ONSALE2995T,
    NOTONSALE499T,
    NOTONSALE1299,
    NOTONSALE5991T,
    UNLOCK_ALL_PACK2,
    UNLOCK_ALL_PACK3,
    UNLOCK_ALL_PACK1,

}
