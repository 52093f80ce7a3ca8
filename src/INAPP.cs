/*
 * Sells seven non-consumable in-app products through Unity Purchasing and applies each purchase to
 * the game. Start keeps one instance alive across scenes, hides buy buttons whose unlock flags are
 * already saved in PlayerPrefs, and registers the products if no store controller exists yet. The
 * store then reports back through OnInitialized, which fills the two static handles that
 * BuyProductID and RestorePurchases need. Button handlers, wired in the inspector or by
 * AssginBtnFunc, pass a product id to BuyProductID. The store then calls ProcessPurchase, which
 * writes PlayerPrefs flags, hides buttons and calls into the menu or game manager chosen by
 * mainmenu.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;


/// <summary>
/// Implements IStoreListener, so Unity Purchasing calls OnInitialized, OnInitializeFailed,
/// ProcessPurchase and OnPurchaseFailed on this object.
/// </summary>
public class INAPP : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static, so a later INAPP instance reuses the same connection; it stays null until
    /// OnInitialized runs, and until then IsInitialized is false and buy and restore requests do
    /// nothing.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    public static string kProductIDConsumable = "consumable";

    public static string kProductIDNonConsumable = "nonconsumable";   // Non-Consumable
    public static string kProductIDSubscription = "subscription";  

    public MenuManagerScippts menuScript;
    public bool allcarunlockbool = false;

    /// <summary>
    /// Store product ids; ProcessPurchase compares them ordinally, so each must match the store's
    /// id exactly, including case.
    /// </summary>
    public static string NoAdsid = "com.velnerel.mega.ramp.stunt.muscle.removeads"; // Non-Consumable
    public static string UnlockAllLevelsid = "com.velnerel.mega.ramp.stunt.muscle.unlockalllevels"; // Non-Consumable
    public static string UnlockAllCarsid = "com.velnerel.mega.ramp.stunt.muscle.unlockallcars"; // Non-Consumable
    public static string UnlockAllModesid = "com.velnerel.mega.ramp.stunt.muscle.unlockallmodes"; // Non-Consumable

    /// <summary>
    /// Car packs, each unlocking a fixed set of vehicle slots in ProcessPurchase: 1 to 3, 4 and 5,
    /// then 6, 12 and 13.
    /// </summary>
    public static string unlockAllCars1 = "com.velnerel.mega.ramp.stunt.muscle.package1"; // Non-Consumable
    public static string unlockAllCars2 = "com.velnerel.mega.ramp.stunt.muscle.package2"; // Non-Consumable
    public static string unlockAllCars3 = "com.velnerel.mega.ramp.stunt.muscle.package3"; // Non-Consumable

    /// <summary>
    /// Buy buttons are hidden in Start when their saved flag is 1 and again after a matching
    /// purchase; AssginBtnFunc can re-find the menu ones by path, but the _store ones come only
    /// from the inspector.
    /// </summary>
    public GameObject CarsBuyBtn;
    public GameObject CarsBuyBtnpack1;
    public GameObject CarsBuyBtnpack2;
    public GameObject CarsBuyBtnpack3;
    public GameObject CarsBuyBtn_store;
    public GameObject CarsBuyBtnpack1_store;
    public GameObject CarsBuyBtnpack2_store;
    public GameObject CarsBuyBtnpack3_store;
    public GameObject NoAdsBuyBtn;
    public GameObject NoAdsBuyBtn_Store;
    public GameObject UNlockAllMODEsbTn1;
    public GameObject UNlockAllMODEsbTn_Store;
    public GameObject UNlokALLevelsBtn_bskt;
    public GameObject UNlokALLevelsBtn_Ftbal;
    public GameObject UNlokALLevelsBtn_Plane;
    public GameObject UNlokALLevelsBtn_store;
    public GameObject UNlokALLevelsBtn_stunts;

    public Text[] inappTexts;

    public GameMangerScripts _gamemanagerScript;
    public MenuManagerScippts _MainMenuScript;
    /// <summary>
    /// Chooses which manager ProcessPurchase notifies: 0 routes rewards to the main menu (set by
    /// linkMenuManger), 1 to the game manager (set by LinkGameManager).
    /// </summary>
    public int mainmenu = 0;
    private static INAPP _instance;
    public static INAPP Instance
    {
        get
        {
            // Lazy lookup: if Start has not set _instance yet, the first INAPP found in the scene
            // becomes the instance and is kept across scene loads.
            if (_instance == null)
            {
                _instance = FindObjectOfType<INAPP>();
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }
    void Start()
    {
        // The first INAPP to start becomes the instance; any later copy destroys its own
        // GameObject so only one listener handles store callbacks, though Destroy takes effect at
        // frame end and the rest of this Start still runs.
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            if (this != _instance)
                Destroy(this.gameObject);
        }
        // GetInt returns 0 for a missing key, so a fresh install shows every button; a flag of 1
        // is written only by ProcessPurchase.
        if (PlayerPrefs.GetInt("NoAdsPurchase") == 1)
        {
            NoAdsBuyBtn.SetActive(false);
            NoAdsBuyBtn_Store.SetActive(false);
        }

        if (PlayerPrefs.GetInt("AllCarsUnlocked") == 1)
        {
            this.CarsBuyBtn.SetActive(false);
            this.CarsBuyBtn_store.SetActive(false);
        }
        if (PlayerPrefs.GetInt("AllModesUnlock") == 1)
        {
            this.UNlockAllMODEsbTn1.SetActive(false);
            this.UNlockAllMODEsbTn_Store.SetActive(false);
        }
        // Owning all levels also hides the modes buttons, the same set ProcessPurchase hides for
        // that product.
        if (PlayerPrefs.GetInt("AllLevelsUnlocked") == 1)
        {
            UNlokALLevelsBtn_bskt.SetActive(false);
            UNlokALLevelsBtn_Ftbal.SetActive(false);
            UNlokALLevelsBtn_Plane.SetActive(false);
            UNlokALLevelsBtn_store.SetActive(false);
            UNlokALLevelsBtn_stunts.SetActive(false);
            UNlockAllMODEsbTn1.SetActive(false);
            UNlockAllMODEsbTn_Store.SetActive(false);
        }

        // Because the controller is static, reloading a scene after a successful setup skips
        // registering the products again.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }


    /// <summary>
    /// Starts the asynchronous store setup; the result arrives later in OnInitialized or
    /// OnInitializeFailed, and buy requests made before then are dropped by BuyProductID.
    /// </summary>
    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());



        // All seven are non-consumable, so the store keeps them owned and can deliver them again
        // through ProcessPurchase during a restore.
        builder.AddProduct(NoAdsid, ProductType.NonConsumable);
        builder.AddProduct(UnlockAllLevelsid, ProductType.NonConsumable);
        builder.AddProduct(UnlockAllCarsid, ProductType.NonConsumable);
        builder.AddProduct(UnlockAllModesid, ProductType.NonConsumable);
        builder.AddProduct(unlockAllCars1, ProductType.NonConsumable);
        builder.AddProduct(unlockAllCars2, ProductType.NonConsumable);
        builder.AddProduct(unlockAllCars3, ProductType.NonConsumable);

        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// OnInitialized sets both handles together, so a null in either means setup has not finished
    /// or has failed.
    /// </summary>
    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }




    /// <summary>
    /// Click handlers only forward a fixed product id; the reward itself is applied later in
    /// ProcessPurchase.
    /// </summary>
    public void BuyNoAdsProduct_Click()
    {
        this.BuyProductID(INAPP.NoAdsid);
    }
    public void BuyUnlockAllCarsProduct_Click()
    {
        this.BuyProductID(INAPP.UnlockAllCarsid);
    }
    public void BuyUnlockCarsProduct1_Click()
    {
        this.BuyProductID(unlockAllCars1);
    }
    public void BuyUnlockCarsProduct2_Click()
    {
        this.BuyProductID(unlockAllCars2);
    }
    public void BuyUnlockCarsProduct3_Click()
    {
        this.BuyProductID(unlockAllCars3);
    }

    public void BuyUnlockAllHardLevelsProduct_Click()
    {
        this.BuyProductID(UnlockAllLevelsid);
    }
    public void BuyUnlockAllModesProduct_Click()
    {
        this.BuyProductID(UnlockAllModesid);
    }

    /// <summary>
    /// Call once the main menu scene is loaded, so rewards from ProcessPurchase reach its menu
    /// manager.
    /// </summary>
    public void linkMenuManger()
    {
        _MainMenuScript = GameObject.FindObjectOfType<MenuManagerScippts>();
        mainmenu = 0;
    }
    /// <summary>
    /// Gameplay-scene counterpart; _MainMenuScript keeps whatever reference it held before this
    /// call.
    /// </summary>
    public void LinkGameManager()
    {
        _gamemanagerScript = GameObject.FindObjectOfType<GameMangerScripts>();
        mainmenu = 1;
    }

    /// <summary>
    /// Re-finds the menu buttons by exact hierarchy path after a scene load; GameObject.Find
    /// returns only active objects, so each button must be active and present, or GetComponent
    /// below throws on null.
    /// </summary>
    public void AssginBtnFunc()
    {
        CarsBuyBtn = GameObject.Find("MenuCanvas/GaragePenel/Unlock All Cars");
        NoAdsBuyBtn = GameObject.Find("MenuCanvas/MainMenuPanel/No ADs btn");
        UNlockAllMODEsbTn1 = GameObject.Find("MenuCanvas/Modes/Unlock All Modes");
        UNlokALLevelsBtn_bskt = GameObject.Find("MenuCanvas/BasketLevels/Unlock All levels");
        UNlokALLevelsBtn_Ftbal = GameObject.Find("MenuCanvas/FootBallLevels/Unlock All levels");
        UNlokALLevelsBtn_Plane = GameObject.Find("MenuCanvas/PlaneLevels/Unlock All Levels");
        UNlokALLevelsBtn_stunts = GameObject.Find("MenuCanvas/Simple Stunts Mode/Unlock All Levels");

        // Each call adds another listener, so calling this twice in one scene makes a single click
        // start the handler twice; all four levels buttons buy the same levels product.
        CarsBuyBtn.GetComponent<Button>().onClick.AddListener(() => { this.BuyUnlockAllCarsProduct_Click(); });
        NoAdsBuyBtn.GetComponent<Button>().onClick.AddListener(() => { this.BuyNoAdsProduct_Click(); });
        UNlockAllMODEsbTn1.GetComponent<Button>().onClick.AddListener(() => { this.BuyUnlockAllModesProduct_Click(); });
        //unlock all levels
        UNlokALLevelsBtn_bskt.GetComponent<Button>().onClick.AddListener(() => { this.BuyUnlockAllHardLevelsProduct_Click(); });
        UNlokALLevelsBtn_Ftbal.GetComponent<Button>().onClick.AddListener(() => { this.BuyUnlockAllHardLevelsProduct_Click(); });
        UNlokALLevelsBtn_Plane.GetComponent<Button>().onClick.AddListener(() => { this.BuyUnlockAllHardLevelsProduct_Click(); });
        UNlokALLevelsBtn_stunts.GetComponent<Button>().onClick.AddListener(() => { this.BuyUnlockAllHardLevelsProduct_Click(); });
    }
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                // Only a product that is in the store's catalogue and flagged available is sent to
                // the store; anything else ends silently here, and the outcome of a sent purchase
                // comes back through ProcessPurchase or OnPurchaseFailed.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
            }
        }
        // Otherwise ...
        else
        {
        }
    }
    /// <summary>
    /// Only Apple platforms get an explicit restore; restored products arrive again through
    /// ProcessPurchase, and the callback passed to RestoreTransactions here does nothing with its
    /// result.
    /// </summary>
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... stop restoring.
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Fetch the Apple store-specific subsystem.
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) =>
            {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
        }
    }


    //  
    // --- IStoreListener
    //



    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Stores the handles IsInitialized checks; from this point BuyProductID can start
        // purchases.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // The handles stay null, so buy and restore calls do nothing unless InitializePurchasing
        // is called again.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Matches the purchased id against the seven known ids and applies its reward. Example: a
    /// package2 purchase calls the menu's pack-2 unlock, hides both pack-2 buttons, sets
    /// SelectedVehicle4 and SelectedVehicle5 to 1, then notifies the menu when mainmenu is 0 or the
    /// game manager when it is 1.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {

        if (string.Equals(args.purchasedProduct.definition.id, INAPP.NoAdsid, StringComparison.Ordinal))
        {

            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // With mainmenu 1 this branch only logs the purchase.
            if (mainmenu == 0)
            {
                PlayerPrefs.SetInt("NoAdsPurchase", 1);
                _MainMenuScript.giveNoads();
            }

        }
        else if (string.Equals(args.purchasedProduct.definition.id, INAPP.UnlockAllCarsid, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // _MainMenuScript is called whatever mainmenu holds, so it must still reference a menu
            // manager while the game manager is active.
            _MainMenuScript.UnloclAllCars();
            CarsBuyBtn.SetActive(false);
            CarsBuyBtn_store.SetActive(false);
            if (mainmenu == 0)
            {
                PlayerPrefs.SetInt("AllCarsUnlocked", 1);
                _MainMenuScript.Givecarpackall();
            }
            if (mainmenu == 1)
            {
                PlayerPrefs.SetInt("AllCarsUnlocked", 1);
                _gamemanagerScript.GiveUnlockAllCarProduct();
            }
        }
        else if (string.Equals(args.purchasedProduct.definition.id, unlockAllCars1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Keys are built by concatenation, so "SelectedVehicle" + 1 gives "SelectedVehicle1".
            PlayerPrefs.SetInt("SelectedVehicle" + 1, 1);
            PlayerPrefs.SetInt("SelectedVehicle" + 2, 1);
            PlayerPrefs.SetInt("SelectedVehicle" + 3, 1);
            if (mainmenu == 0)
            {
                _MainMenuScript.Givecarpack1();
            }
            if (mainmenu == 1)
            {
                _gamemanagerScript.GiveUnlockAllCarProduct();
            }
            

        }
        else if (string.Equals(args.purchasedProduct.definition.id, unlockAllCars2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            _MainMenuScript.UnloclAllCarspack2();
            CarsBuyBtnpack2.SetActive(false);
            CarsBuyBtnpack2_store.SetActive(false);
            PlayerPrefs.SetInt("SelectedVehicle" + 4, 1);
            PlayerPrefs.SetInt("SelectedVehicle" + 5, 1);
            if (mainmenu == 0)
            {
                _MainMenuScript.Givecarpack2();
            }
            if (mainmenu == 1)
            {
                _gamemanagerScript.GiveUnlockAllCarProduct();
            }
            
        }
        else if (string.Equals(args.purchasedProduct.definition.id, unlockAllCars3, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            _MainMenuScript.UnloclAllCarspack3();
            CarsBuyBtnpack3.SetActive(false);
            CarsBuyBtnpack3_store.SetActive(false);
            PlayerPrefs.SetInt("SelectedVehicle" + 6, 1);
            // Pack 3 writes the keys SelectedVehicle6, SelectedVehicle12 and SelectedVehicle13.
            PlayerPrefs.SetInt("SelectedVehicle" + 12, 1);
            PlayerPrefs.SetInt("SelectedVehicle" + 13, 1);
            if (mainmenu == 0)
            {
                _MainMenuScript.Givecarpack3();
            }
            if (mainmenu == 1)
            {
                _gamemanagerScript.GiveUnlockAllCarProduct();
            }
            
        }
        else if (string.Equals(args.purchasedProduct.definition.id, INAPP.UnlockAllLevelsid, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Saves AllLevelsUnlocked and hides the levels buttons together with the modes
            // buttons, matching what Start hides on launch.
            _MainMenuScript.UnloclAllLevels();
            PlayerPrefs.SetInt("AllLevelsUnlocked", 1);
            UNlokALLevelsBtn_bskt.SetActive(false);
            UNlokALLevelsBtn_Ftbal.SetActive(false);
            UNlokALLevelsBtn_Plane.SetActive(false);
            UNlokALLevelsBtn_store.SetActive(false);
            UNlokALLevelsBtn_stunts.SetActive(false);
            UNlockAllMODEsbTn1.SetActive(false);
            UNlockAllMODEsbTn_Store.SetActive(false);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, INAPP.UnlockAllModesid, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            _MainMenuScript.UnlockAllModes();
            PlayerPrefs.SetInt("AllModesUnlock", 1);
            UNlockAllMODEsbTn1.SetActive(false);
            UNlockAllMODEsbTn_Store.SetActive(false);

        }
        else
        {
            // An unknown id is only logged, yet it still reaches the Complete return below, so the
            // store treats it as delivered.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific id rather than the generic one; no flags or buttons change on
        // failure.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
