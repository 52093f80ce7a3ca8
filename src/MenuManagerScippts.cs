/*
 * Runs the main menu: it restores saved settings and unlocks from PlayerPrefs, shows one vehicle
 * at a showroom spawn point, and starts loading the gameplay scene. Start sets everything up. It
 * links INAPP, picks a quality level from system memory, spawns the saved vehicle, and then syncs
 * level, control, score and vehicle-lock UI. Vehicle browsing keeps currentVehicle, SpawnObject
 * and the SelectedVehicle key in step, while keys SelectedVehicle1, SelectedVehicle2 and so on
 * mark owned cars. Purchase callbacks rerun CheckInapp, which hides buy buttons for products
 * recorded as owned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class MenuManagerScippts : MonoBehaviour
{
    GameMangerScripts GamePlayScript;

    /// <summary>
    /// Indexed by vehicle number; the same index selects entries in carsMaterial, CarDefaultTexture
    /// and CarUnlockingScore.
    /// </summary>
    public GameObject[] PlayerVehicles;
    /// <summary>
    /// Index of the vehicle on show. NextCar, PreviousCar and SelectCar save it as SelectedVehicle;
    /// CarAutoChange does not.
    /// </summary>
    public int currentVehicle;
    /// <summary>
    /// The one live showroom instance; it is destroyed before each replacement so only one vehicle
    /// stands at spawnpostion.
    /// </summary>
    public GameObject SpawnObject;
    public Transform spawnpostion;
    public Material[] carsMaterial;
    public Texture[] CarDefaultTexture;
    public Texture[] FirstCarDefaultTexture;
    public Color[] Colors;
    public Color[] firstCarColor;
    public Texture[] Texture;
    public AudioSource BackBtnSound;
    public GameObject MainMenuSound;
    public GameObject PlayLockBtn;
    public GameObject PlayBtn;
    public GameObject BuyCarBtn;
    /// <summary>
    /// Score cost per vehicle index, shown in CarPrice and subtracted from TotalScore by
    /// BuyVehicle.
    /// </summary>
    public int[] CarUnlockingScore;
    public Text CarPrice;
    public Text TotalScore;
    public Text VehiclePurchasingInfoText;
    public GameObject InsufficeintScorePanel;
    public GameObject ColorShow;
    public GameObject FirstCarColorShow;
    //unlocking lvls
    public bool  UnlockAllCars;
    /// <summary>
    /// For each level array, entry i is shown and its lock hidden once the matching level counter
    /// reaches i, starting from index 2.
    /// </summary>
    public GameObject[] BasketLevelBtn;
    public GameObject[] FootBallLevelBtn;
    public GameObject[] PlaneLevelBtn;
    public GameObject[] SimpleStuntsBtn;

    public GameObject[] BasketLevelLock;
    public GameObject[] FootBallLevelLock;
    public GameObject[] PlaneLevelLock;
    public GameObject[] SimpleStuntsLock;
   
    //changeMenuControls
    public GameObject SteerControlButton;
    public GameObject ButtonControlButton;
    public GameObject TiltControlButton;
    //Sound  n Vibration Btns Manager
    public GameObject SoundOnButton;
    public GameObject SoundOffButton;
    public GameObject VibrationOnButton;
    public GameObject VibrationOffButton;
    //Exit
    public GameObject ExitPenal;
    /// <summary>
    /// Sound and Vibration mirror the SoundControl and VibrationControl keys inverted: a key of 0
    /// means on.
    /// </summary>
    public bool Sound;
    public bool Vibration;
    public GameObject LoadingPenel;
    public GameObject NextBtn;
    public GameObject PreBtn;
    /// <summary>
    /// Fill image that Update counts down to zero while LoadScreen is set.
    /// </summary>
    public Image LoadingScreen;
    public bool LoadScreen;
    public bool LaodScene;
    /// <summary>
    /// Gate for CarAutoChange: cleared after each automatic change and set again three seconds
    /// later by CarboolTrue; VehicleForward holds the cycling direction.
    /// </summary>
    public bool CarchangeAuto;
    public bool VehicleForward;

    public Slider ProgressSlider;
    public Text LoadingText;

    public AsyncOperation async;

    public GameObject CarsBuyBtn;
    public GameObject CarsBuyBtnpack1;
    public GameObject CarsBuyBtnpack2;
    public GameObject CarsBuyBtnpack3;

    public GameObject GeragCarsBuyBtn;
    public GameObject GeragCarsBuyBtnpack1;
    public GameObject GeragCarsBuyBtnpack2;
    public GameObject GeragCarsBuyBtnpack3;
    public GameObject CarsAllBuyBtnMenu;
    public GameObject NoAdsBuyBtnMenu;

    public GameObject AllLevelsBuyBtn;
    public GameObject NoAdsBuyBtn;
    public GameObject UNlockAllMODEsbTn;
    RectangleBannerAd_aa rectangleBannerAd_aamenu;
    AdsCallerManager Adobjmenu;
    INAPP _inapp;
    public GameObject[] highlighters;

    public GameObject modelockinfo_Gobj;
    public Text modeinfotext;
    public GameObject Mode1Lock, Mode2Lock;

    void Start()
    {
        // INAPP is dereferenced without a check, so one must exist in the scene; after linking,
        // CheckInapp hides buttons for products already recorded as bought.
        _inapp = FindObjectOfType<INAPP>();
        _inapp.linkMenuManger();
        CheckInapp();
        Adobjmenu = (AdsCallerManager)FindObjectOfType(typeof(AdsCallerManager));

        // HideBanner restarts itself, so the banner is hidden again every three seconds while this
        // component is enabled.
        StartCoroutine(HideBanner());
        // A saved plane counter above 10 resets to 0; for example, 11 becomes 0 and
        // CheckUnlockLevels then opens no plane buttons.
        if (PlayerPrefs.GetInt("PlaneLevels") > 10)
            PlayerPrefs.SetInt("PlaneLevels", 0);
        // Memory is in megabytes: up to 1536 gives level 0, up to 2048 gives 1, up to 2560 gives
        // 2, and anything more gives 5. For example, 2048 MB gives level 1 and 3072 MB gives level
        // 5.
        if (SystemInfo.systemMemorySize <= 1536)
            QualitySettings.SetQualityLevel(0);
        else if (SystemInfo.systemMemorySize > 1536 && SystemInfo.systemMemorySize <= 2048)
            QualitySettings.SetQualityLevel(1);
        else if (SystemInfo.systemMemorySize > 2048 && SystemInfo.systemMemorySize <= 2560)
            QualitySettings.SetQualityLevel(2);
        else
            QualitySettings.SetQualityLevel(5);

        // When the blinker key is 1, every highlighter is hidden.
        if (PlayerPrefs.GetInt("blinker") == 1)    
        
        {
            for (int i = 0; i < highlighters.Length; i++)
            {
                highlighters[i].SetActive(false);
            }
        }

        // This saved flag clears the mode locks regardless of the five-level counts that
        // CheckUnlockLevels tests.
        if (PlayerPrefs.GetInt("AllModesUnlock") == 1)
        {
            Mode1Lock.SetActive(false);
            Mode2Lock.SetActive(false);
            PlaneLevelLock[1].SetActive(false);
        }
        TotalScore.text = PlayerPrefs.GetInt("TotalScore").ToString();
        // Stops the activity indicator that Load starts.
        Handheld.StopActivityIndicator();
        // SelectedVehicle reads as 0 when never saved, so the first prefab spawns.
        SpawnObject = Instantiate(PlayerVehicles[PlayerPrefs.GetInt("SelectedVehicle")], spawnpostion.position, spawnpostion.rotation);
        GamePlayScript = FindObjectOfType<GameMangerScripts>();
        CheckUnlockLevels();
        checkcontrols();
        CheckScore();

        // currentVehicle must be set before CheckVehicle, which reads it to choose between the
        // locked and playable UI.
        currentVehicle = PlayerPrefs.GetInt("SelectedVehicle");
        CheckVehicle();
        // Writes an ownership key for every index, so later CheckVehicle and CheckInapp calls see
        // each car as owned.
        if (PlayerPrefs.GetInt("AllCarsUnlocked") == 1)
        {
            UnlockAllCars = true;
            CheckScore();
            CarsBuyBtn.SetActive(false);
            CarsBuyBtnpack1.SetActive(false);
            CarsBuyBtnpack2.SetActive(false);
            CarsBuyBtnpack3.SetActive(false);

            CheckVehicle();
            for (int i = 0; i < PlayerVehicles.Length; i++)
            {
                    PlayerPrefs.SetInt("SelectedVehicle" + i, 1);
            }
        }
        if (PlayerPrefs.GetInt("AllLevelsUnlocked") == 1)
        {
            CheckUnlockLevels();
        }
    }
    void Update()
    {
        // The fill drops 0.3 per second, so a fill of 1 empties in about 3.3 s. LoadScreen is
        // cleared before loading so scene index 2 is requested only once.
        if (LoadScreen == true)
        {
            LoadingPenel.SetActive(true);
            LoadingScreen.fillAmount -= 0.3f * Time.deltaTime;
            if (LoadingScreen.fillAmount <= 0)
            {
                LoadScreen = false;
                LaodScene = true;
                SceneManager.LoadScene(2);
            }
        }
    }

    //for message send
    public void EventMessage(string message)
    {

    }

    //Menu Manager Scripts
    public void BackBnt()
    {
        BackBtnSound.enabled = true;
        BackBtnSound.Play();
    }
    public void ActivatePanel(GameObject Panel)
    {
        Panel.SetActive(true);
    }
    public void DeActivatePanel(GameObject Panel)
    {
        Panel.SetActive(false);
    }
    /// <summary>
    /// Starts the activity indicator and the fill countdown; Update loads scene index 2 when the
    /// countdown ends.
    /// </summary>
    public void LoadScene(string SceneName)
    {
        StartCoroutine(Load());
        LoadScreen = true;
    }
    /// <summary>
    /// Loads scene index 2 at once, without the fill countdown.
    /// </summary>
    public void Ll()
    {
        SceneManager.LoadScene(2);
    }
    /// <summary>
    /// Moves the shown vehicle one step per call, at most once every three seconds, bouncing
    /// between the ends. With three prefabs, starting from 0 the sequence is 1, 2 (direction
    /// flips), 1, 0 (flips), 1. The choice is not saved.
    /// </summary>
    public void CarAutoChange()
    {
        if (CarchangeAuto == true)
        {
            if (this.currentVehicle < 1)
            {
                VehicleForward = true;
            }
            if (VehicleForward == true)
            {
                if (this.currentVehicle < PlayerVehicles.Length - 1)
                {
                    this.currentVehicle += 1;
                    Destroy(SpawnObject);
                    SpawnObject = Instantiate(PlayerVehicles[this.currentVehicle], spawnpostion.position, spawnpostion.rotation);
                    CarchangeAuto = false;

                    if (this.currentVehicle == PlayerVehicles.Length - 1)
                    {
                        VehicleForward = false;
                    }
                }
            }
            else if (VehicleForward == false)
            {
                // Never runs at index 0: the check above turns the direction forward there first.
                this.currentVehicle -= 1;
                Destroy(SpawnObject);
                SpawnObject = Instantiate(PlayerVehicles[this.currentVehicle], spawnpostion.position, spawnpostion.rotation);
                CarchangeAuto = false;
                if (this.currentVehicle < 1)
                {
                    VehicleForward = true;
                }
            }
            // Re-arms the gate after three seconds.
            Invoke("CarboolTrue", 3);
        }
    }
    public void CarboolTrue()
    {
        CarchangeAuto = true;
    }
    public void GarageBtn()
    {

    }

    //Car Selection
    public void NextCar()
    {
        // Stops at the last index; each step replaces the instance, saves the index and refreshes
        // the lock UI.
        if (this.currentVehicle < PlayerVehicles.Length - 1)
        {
            this.currentVehicle = this.currentVehicle + 1;
            Destroy(SpawnObject);
            SpawnObject = Instantiate(PlayerVehicles[this.currentVehicle], spawnpostion.position, spawnpostion.rotation);
            PlayerPrefs.SetInt("SelectedVehicle", currentVehicle);
            CheckVehicle();
        }
        else if (this.currentVehicle == PlayerVehicles.Length - 1)
        {
            return;
        }
    }
    public void PreviousCar()
    {

        // Stops at index 0; otherwise it mirrors NextCar one step back.
        if (this.currentVehicle > 0)
        {
            this.currentVehicle = this.currentVehicle - 1;
            Destroy(SpawnObject);
            SpawnObject = Instantiate(PlayerVehicles[this.currentVehicle], spawnpostion.position, spawnpostion.rotation);
            PlayerPrefs.SetInt("SelectedVehicle", currentVehicle);
            CheckVehicle();
        }
        else if (this.currentVehicle == 1)
        {
            return;
        }
    }
    /// <summary>
    /// Saves the shown vehicle and removes its showroom instance.
    /// </summary>
    public void SelectCar()
    {
        PlayerPrefs.SetInt("SelectedVehicle", currentVehicle);
        Destroy(SpawnObject);
    }

    /// <summary>
    /// Shows the small inverted Android activity indicator, then ends after a single yield.
    /// </summary>
    IEnumerator Load()   //Loading 
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// Stores the chosen level number under the Level key.
    /// </summary>
    public void LevelValues(int PlayerPrefValue)
    {
        PlayerPrefs.SetInt("Level", PlayerPrefValue);
    }
    /// <summary>
    /// Changes the Material object itself, so every renderer using it takes the tint. The colour
    /// comes from the button index, and the texture is reset to the vehicle's default.
    /// </summary>
    public void ChangeCarColor(int selectedcolor)
    {
            carsMaterial[currentVehicle].color = Colors[selectedcolor];
            carsMaterial[currentVehicle].mainTexture = CarDefaultTexture[currentVehicle];
    }
    /// <summary>
    /// Unlike ChangeCarColor, the texture is picked by the colour index, so FirstCarDefaultTexture
    /// runs parallel to firstCarColor.
    /// </summary>
    public void ChangeFirstCarColor(int selectedcolor)
    {
        carsMaterial[currentVehicle].color = firstCarColor[selectedcolor];
        carsMaterial[currentVehicle].mainTexture = FirstCarDefaultTexture[selectedcolor];
    }
    /// <summary>
    /// A white tint leaves the chosen texture's own colours unaltered.
    /// </summary>
    public void ChangeCarTexture(int Textures)
    {

        carsMaterial[currentVehicle].mainTexture = Texture[Textures];
        carsMaterial[currentVehicle].color = Color.white;
    }
  
    /// <summary>
    /// Vehicle 0 is always playable and uses FirstCarColorShow. Any other vehicle is locked while
    /// its SelectedVehicle key is 0, which is also the value of a missing key, and then its price
    /// is shown.
    /// </summary>
    public void CheckVehicle()
    {
        if (currentVehicle != 0)
        {
            if (PlayerPrefs.GetInt("SelectedVehicle" + currentVehicle.ToString()) == 0)
            {
                PlayLockBtn.SetActive(true);
                BuyCarBtn.SetActive(true);
                ColorShow.SetActive(false);
                PlayBtn.SetActive(false);
                FirstCarColorShow.SetActive(false);

                CarPrice.text = CarUnlockingScore[currentVehicle].ToString();
            }
            else
            {
                PlayBtn.SetActive(true);
                PlayLockBtn.SetActive(false);
                BuyCarBtn.SetActive(false);
                ColorShow.SetActive(true);
                FirstCarColorShow.SetActive(false);
            }
        }
        else
        {
            ColorShow.SetActive(false);
            FirstCarColorShow.SetActive(true);
            PlayBtn.SetActive(true);
            PlayLockBtn.SetActive(false);
            BuyCarBtn.SetActive(false);  
        }
    }
    public void OffCarMsg()
    {
        InsufficeintScorePanel.SetActive(false);
    }
    /// <summary>
    /// Compares the saved score with the price. For example, with a score of 5000 and a price of
    /// 3000, the car key is set, the score becomes 2000, and the message hides after 1.5 s. On
    /// failure the score is unchanged. Both paths end in CheckVehicle, which resets the buttons
    /// from the key.
    /// </summary>
    public void BuyVehicle()
    {
        if (PlayerPrefs.GetInt("TotalScore") >= CarUnlockingScore[currentVehicle])
        {
            PlayerPrefs.SetInt("SelectedVehicle" + currentVehicle.ToString(), 1);//Buying the Car
            PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") - CarUnlockingScore[currentVehicle]);//Decreasing the total score
            InsufficeintScorePanel.SetActive(true);
            VehiclePurchasingInfoText.text = "Car Purchased..!!";
            BuyCarBtn.SetActive(false);
            PlayLockBtn.SetActive(false);
            ColorShow.SetActive(true);
            PlayBtn.SetActive(true);
            Invoke("OffCarMsg", 1.5f);
            CheckScore();
            CheckVehicle();
        }
        else
        {
            BuyCarBtn.SetActive(true);
            PlayLockBtn.SetActive(true);
            PlayBtn.SetActive(false);
            ColorShow.SetActive(false);
            InsufficeintScorePanel.SetActive(true);
            VehiclePurchasingInfoText.text = "Insufficient Score..!!";
            CheckScore();
            CheckVehicle();
            Invoke("OffCarMsg", 1.5f);
        }
    }
    public void CheckScore()
    {
        TotalScore.text = PlayerPrefs.GetInt("TotalScore").ToString();
    }
    public void CheckUnlockLevels()
    {
        // A mode lock opens only once more than five levels of the source mode are reached;
        // ModeLockInfo warns up to five.
        if(PlayerPrefs.GetInt("SimpleStuntsLevel")>5)
        {
            Mode1Lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("BasketLevels") > 5)
        {
            Mode2Lock.SetActive(false);
        }
        // Loops start at 2, so entries 0 and 1 are never touched here. A counter n needs at least
        // n+1 entries; for example, BasketLevels 18 needs 19 buttons and locks.
        for (int i = 2; i <=  PlayerPrefs.GetInt("BasketLevels"); i++)
        {
            BasketLevelBtn[i].SetActive(true);
            BasketLevelLock[i].SetActive(false);
        }
        for (int i = 2; i <= PlayerPrefs.GetInt("FootBallLevels"); i++)
        {
            FootBallLevelBtn[i].SetActive(true);
            FootBallLevelLock[i].SetActive(false);
        }
        for (int i = 2; i <= PlayerPrefs.GetInt("PlaneLevels"); i++)
        {
            PlaneLevelBtn[i].SetActive(true);
            PlaneLevelLock[i].SetActive(false);
            Debug.Log(PlayerPrefs.GetInt("PlaneLevels"));
        }
        for (int i = 2; i <= PlayerPrefs.GetInt("SimpleStuntsLevel"); i++)
        {
            SimpleStuntsBtn[i].SetActive(true);
            SimpleStuntsLock[i].SetActive(false);

        }
    }

    //changingMenuControls
    public void checkcontrols()
    {
        // Greens the saved scheme (0 buttons, 1 steer, 2 tilt; a missing key reads as 0). The
        // other buttons keep their scene colours.
        if (PlayerPrefs.GetInt("Controls") == 0)
        {
            ButtonControlButton.GetComponent<Image>().color = Color.green;
        }
        else if (PlayerPrefs.GetInt("Controls") == 1)
        {
            SteerControlButton.GetComponent<Image>().color = Color.green;
        }
        else if (PlayerPrefs.GetInt("Controls") == 2)
        {
            TiltControlButton.GetComponent<Image>().color = Color.green;
        }

        // Missing keys read as 0, so sound and vibration start on.
        if (PlayerPrefs.GetInt("SoundControl") == 1)
        {
            SoundOnButton.SetActive(false);
            SoundOffButton.SetActive(true);
            MainMenuSound.SetActive(false);
            Sound = false;
        }
        else if (PlayerPrefs.GetInt("SoundControl") == 0)
        {
            SoundOnButton.SetActive(true);
            SoundOffButton.SetActive(false);
            MainMenuSound.SetActive(true);
            Sound = true;
        }
        if (PlayerPrefs.GetInt("VibrationControl") == 0)
        {
            VibrationOnButton.SetActive(true);
            VibrationOffButton.SetActive(false);
            Vibration = true;
        }
        else if (PlayerPrefs.GetInt("VibrationControl") == 1)
        {
            VibrationOnButton.SetActive(false);
            VibrationOffButton.SetActive(true);
            Vibration = false;
        }
    }
    /// <summary>
    /// Each control button greens itself, whitens the other two, and saves its scheme number.
    /// </summary>
    public void ButtonControlsBtn()
    {
        ButtonControlButton.GetComponent<Image>().color = Color.green;
        SteerControlButton.GetComponent<Image>().color = Color.white;
        TiltControlButton.GetComponent<Image>().color = Color.white;
        PlayerPrefs.SetInt("Controls", 0);
    }
    public void SteerControlsBtn()
    {
        ButtonControlButton.GetComponent<Image>().color = Color.white;
        SteerControlButton.GetComponent<Image>().color = Color.green;
        TiltControlButton.GetComponent<Image>().color = Color.white;
        PlayerPrefs.SetInt("Controls", 1);
    }
    public void TiltControlsBtn()
    {
        ButtonControlButton.GetComponent<Image>().color = Color.white;
        SteerControlButton.GetComponent<Image>().color = Color.white;
        TiltControlButton.GetComponent<Image>().color = Color.green;
        PlayerPrefs.SetInt("Controls", 2);
    }

    public void SoundButton()
    {
        // Flips the flag first, then mirrors it to both buttons, the menu music and the saved key.
        Sound = !Sound;
        if (Sound == true)
        {
            SoundOnButton.SetActive(true);
            SoundOffButton.SetActive(false);
            MainMenuSound.SetActive(true);
            Sound = true;
            PlayerPrefs.SetInt("SoundControl", 0);
        }
        else if (Sound == false)
        {
            SoundOnButton.SetActive(false);
            SoundOffButton.SetActive(true);
            MainMenuSound.SetActive(false);
            Sound = false;
            PlayerPrefs.SetInt("SoundControl", 1);
        }
    }
    public void VibrationButton()
    {
        // Same pattern as SoundButton, for the vibration buttons and key.
        Vibration = !Vibration;
        if (Vibration == true)
        {
            VibrationOnButton.SetActive(true);
            VibrationOffButton.SetActive(false);
            Vibration = true;
            PlayerPrefs.SetInt("VibrationControl", 0);
        }
        else if (Vibration == false)
        {
            VibrationOnButton.SetActive(false);
            VibrationOffButton.SetActive(true);
            Vibration = false;
            PlayerPrefs.SetInt("VibrationControl", 1);
        }
    }
    public void Exit()
    {
        Application.Quit();
    }
    public void ExitCencl()
    {
        ExitPenal.SetActive(false);
    }

    void LoadScreenn()
    {
        StartCoroutine(Load());
        LoadingPenel.SetActive(true);
        // Adds 0.8 per call and shows the value as a percent. Scene activation is allowed only
        // when the slider equals exactly 100.
        ProgressSlider.value += 0.8f;
        LoadingText.text = ProgressSlider.value + "%";
        if (ProgressSlider.value == 100)
        {
            async.allowSceneActivation = true;
        }
    }
    /// <summary>
    /// Hides both no-ads buttons without writing any key.
    /// </summary>
    public void RemoveAds()
    {
        NoAdsBuyBtn.SetActive(false);
        NoAdsBuyBtnMenu.SetActive(false);
    }
    /// <summary>
    /// Writes the all-cars flag and every per-vehicle key, and hides every pack button in both the
    /// menu and the garage.
    /// </summary>
    public void UnloclAllCars()
    {
        PlayerPrefs.SetInt("AllCarsUnlocked", 1);
        CheckScore();
        UnlockAllCars = true;
        CarsBuyBtn.SetActive(false);
        CarsBuyBtnpack1.SetActive(false);
        CarsBuyBtnpack2.SetActive(false);
        CarsBuyBtnpack3.SetActive(false);
        GeragCarsBuyBtn.SetActive(false);
        GeragCarsBuyBtnpack1.SetActive(false);
        GeragCarsBuyBtnpack2.SetActive(false);
        GeragCarsBuyBtnpack3.SetActive(false);
        CarsAllBuyBtnMenu.SetActive(false);
        CheckVehicle();
        for (int i = 0; i < PlayerVehicles.Length; i++)
        {
            PlayerPrefs.SetInt("SelectedVehicle" + i, 1);
        }
    }
    /// <summary>
    /// Pack 1 covers vehicles 1 to 3, pack 2 covers 4 and 5, and pack 3 covers 6, 12 and 13,
    /// matching the tests in CheckInapp.
    /// </summary>
    public void UnloclAllCarspack1()
    {
        PlayerPrefs.SetInt("unlockAllCars1", 1);
        CheckScore();
        CarsBuyBtnpack1.SetActive(false);
        GeragCarsBuyBtnpack1.SetActive(false);
        CheckVehicle();
        for (int i = 0; i < PlayerVehicles.Length; i++)
        {
            PlayerPrefs.SetInt("SelectedVehicle" + 1, 1);
            PlayerPrefs.SetInt("SelectedVehicle" + 2, 1);
            PlayerPrefs.SetInt("SelectedVehicle" + 3, 1);
        }
    }
    public void UnloclAllCarspack2()
    {
        PlayerPrefs.SetInt("unlockAllCars2", 1);
        CheckScore();
        CarsBuyBtnpack2.SetActive(false);
        GeragCarsBuyBtnpack2.SetActive(false);
        CheckVehicle();
        for (int i = 0; i < PlayerVehicles.Length; i++)
        {
            PlayerPrefs.SetInt("SelectedVehicle" + 4, 1);
            PlayerPrefs.SetInt("SelectedVehicle" + 5, 1);
        }
    }
    public void UnloclAllCarspack3()
    {
        PlayerPrefs.SetInt("unlockAllCars3", 1);
        CheckScore();
        CarsBuyBtnpack3.SetActive(false);
        GeragCarsBuyBtnpack3.SetActive(false);
        CheckVehicle();
        for (int i = 0; i < PlayerVehicles.Length; i++)
        {
            PlayerPrefs.SetInt("SelectedVehicle" + 6, 1);
            PlayerPrefs.SetInt("SelectedVehicle" + 12, 1);
            PlayerPrefs.SetInt("SelectedVehicle" + 13, 1);
        }
    }
    /// <summary>
    /// Raises the counters to 18, 10, 10 and 10, which opens buttons from index 2 up to those
    /// numbers. PlaneLevels at 10 stays within the reset limit in Start.
    /// </summary>
    public void UnloclAllLevels()
    {
        AllLevelsBuyBtn.SetActive(false);
        PlayerPrefs.SetInt("AllLevelsUnlocked", 1);
        PlayerPrefs.SetInt("BasketLevels", 18);
        PlayerPrefs.SetInt("FootBallLevels", 10);
        PlayerPrefs.SetInt("PlaneLevels", 10);
        PlayerPrefs.SetInt("SimpleStuntsLevel", 10);
        CheckUnlockLevels();
    }
    /// <summary>
    /// Clears only the index 1 locks of the football and plane modes.
    /// </summary>
    public void UnlockAllModes()
    {
        PlayerPrefs.SetInt("AllModesUnlock", 1);
        FootBallLevelLock[1].SetActive(false);
        PlaneLevelLock[1].SetActive(false);
    }
    /// <summary>
    /// Each IAP handler only forwards to INAPP; this menu changes nothing until a Give or Unlocl
    /// method runs.
    /// </summary>
    public void BuyNoAdsProduct_Click()
    {
        _inapp.BuyNoAdsProduct_Click();
    }
    //IAP::
    public void buyAllModes_Click()
    {
        _inapp.BuyUnlockAllModesProduct_Click();
    }
    public void BuyAllcars_Click()
    {
        _inapp.BuyUnlockAllCarsProduct_Click();
    }
    public void BuyAllcars_Click_pack1()
    {
        _inapp.BuyUnlockCarsProduct1_Click();
    }
    public void BuyAllcars_Click_pack2()
    {
        _inapp.BuyUnlockCarsProduct2_Click();
    }
    public void BuyAllcars_Click_pack3()
    {
        _inapp.BuyUnlockCarsProduct3_Click();
    }
    public void BuyAll_levels_Click()
    {
        _inapp.BuyUnlockAllHardLevelsProduct_Click();
    }
    //Share Buttons::
    public void FBBtn_Click()
    {
        // Android shares the store page through SocialNetworks or a share link. iPhone opens share
        // pages without the store link, and other platforms do nothing.
        if (Application.platform == RuntimePlatform.Android)
        {
            SocialNetworks.ShareURL("Grand Mega ramp stunt :", "https://play.google.com/store/apps/details?id=com.example.stuntgame");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("http://www.facebook.com/sharer/sharer.php?u=");
        }

    }
    public void g_plusBtn_Click()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            SocialNetworks.ShareURL("Grand Mega ramp stunt :", "https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.example.stuntgame");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("https://plus.google.com/share?url=");
        }
    }
    public void TwitterBtn_Click()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL("http://twitter.com/share?text=Grand Mega ramp stunt: Auto Muscle car driver 2018&url=https://play.google.com/store/apps/details?id=com.example.stuntgame");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("http://twitter.com/share?text=Grand Mega ramp stunt: Auto Muscle car driver 2018&url=");
        }
    }
    public void ModeLockInfo()
    {
        // Shows only the first unmet requirement, checking SimpleStunts before BasketBall; when
        // both counters exceed 5, nothing is shown.
        if(PlayerPrefs.GetInt("SimpleStuntsLevel")<=5)
        {
            modelockinfo_Gobj.SetActive(true);
            modeinfotext.text = "1st Complete Five Levels Of SimpleStunts Mode";
        }
        else if(PlayerPrefs.GetInt("BasketLevels") <= 5)
        {
            modelockinfo_Gobj.SetActive(true);
            modeinfotext.text = "1st Complete Five Levels Of BasketBall/FOOTBALL Mode";
        }
    }
    /// <summary>
    /// Waits three seconds, hides the banner if an ads manager was found, then starts a fresh copy
    /// of itself. It repeats until OnDisable stops all coroutines.
    /// </summary>
    private IEnumerator HideBanner()
    {
        yield return new WaitForSeconds(3);
        if (Adobjmenu != null)
        {  Adobjmenu.HideBanner();  }
        StartCoroutine(HideBanner());
    }
    /// <summary>
    /// Every Give method only reruns CheckInapp, which reads the saved keys.
    /// </summary>
    public void giveNoads()
    {
        CheckInapp();
    }
    public void giveAllLevels()
    {
        CheckInapp();
    }
    public void GiveAllModes()
    {
        CheckInapp();
    }
    public void Givecarpack1()
    {
        CheckInapp();
    }
    public void Givecarpackall()
    {
        CheckInapp();
    }
    public void Givecarpack2()
    {
        CheckInapp();
    }
    public void Givecarpack3()
    {
        CheckInapp();
    }
    public void CheckInapp()
    {
        // When offline, the no-ads and pack 3 buttons are hidden; the checks after this are
        // independent and test saved keys.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            NoAdsBuyBtn.SetActive(false);
            CarsBuyBtnpack3.SetActive(false);
            NoAdsBuyBtnMenu.SetActive(false);
        }
        if (PlayerPrefs.GetInt("NoAdsPurchase") == 1)
        {
            NoAdsBuyBtn.SetActive(false);
            NoAdsBuyBtnMenu.SetActive(false);
        }
        // A pack's buttons hide only when every vehicle in it is owned; for example, owning
        // vehicle 4 but not 5 keeps pack 2 visible.
        if (PlayerPrefs.GetInt("SelectedVehicle" + 1) == 1 && PlayerPrefs.GetInt("SelectedVehicle" + 2) == 1 && PlayerPrefs.GetInt("SelectedVehicle" + 3) == 1)
        {
            CarsBuyBtnpack1.SetActive(false);
            GeragCarsBuyBtnpack1.SetActive(false);
        }
        if (PlayerPrefs.GetInt("SelectedVehicle" + 4) == 1 && PlayerPrefs.GetInt("SelectedVehicle" + 5) == 1)
        {
            CarsBuyBtnpack2.SetActive(false);
            GeragCarsBuyBtnpack2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("SelectedVehicle" + 6) == 1 && PlayerPrefs.GetInt("SelectedVehicle" + 12) == 1 && PlayerPrefs.GetInt("SelectedVehicle" + 13) == 1)
        {
            CarsBuyBtnpack3.SetActive(false);
            GeragCarsBuyBtnpack3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("AllLevelsUnlocked") == 1)
        {

        }
        if(PlayerPrefs.GetInt("AllModesUnlock") == 1)
        {
            UNlockAllMODEsbTn.SetActive(false);
        }
    }

    void OnDisable()
    {
        // Stops the HideBanner loop and cancels pending CarboolTrue and OffCarMsg calls, so none
        // of them act on a disabled menu.
        StopAllCoroutines();
        CancelInvoke();
    }

}
