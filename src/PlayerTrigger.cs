/*
 * Sits on the player vehicle and turns trigger and collision contacts, matched by tag, into game
 * reactions. These include calls on GameMangerScripts, slow motion, checkpoints, parenting to the
 * flying plane, spline-driven jumps, a nitro boost jump, a timed coin magnet and pushes on balls.
 * Start caches scene objects with FindObjectOfType, so they must already exist when Start runs.
 * Delayed steps use Invoke with method names as strings, and Invoke delays run on scaled time, so
 * the slow-motion settings also stretch those delays.
 */
using UnityEngine;
using Firebase.Analytics;
using FluffyUnderware.Curvy.Controllers;

public class PlayerTrigger : MonoBehaviour
{

    GameMangerScripts GamePlayScript;
    MenuManagerScippts MainMenuScript;
   
    /// <summary>
    /// This field has the same name as its type. Start therefore needs global:: to reach the type.
    /// </summary>
    PlaneScript PlaneScript;

    FootBallController FootBallScript;
    public GameObject CarFlames;
    public bool LevelClear;
    public bool NotChild;
    public bool PalneLevelClear;
    public bool Level23Clear;
    public ContactPoint contactpoint;
    public Rigidbody RB;
    /// <summary>
    /// Set from the animationHandler when a jump spline starts. removeWaypoint reads these and
    /// clears them when the spline ends.
    /// </summary>
    private bool changed;
    private bool freeze;
    private bool usevelocity;
    public SplineController spline;

    public GameObject splinecolider;
    public GameObject CamJumpPos;
    public GameObject FinishCamPOs;
    public GameObject CarMagnet;
    public bool mgnt;

    /// <summary>
    /// While true, FixedUpdate keeps pushing and turning the car. The finishjump trigger sets it,
    /// and Offadforcebool clears it 2.5 seconds later.
    /// </summary>
    public bool adforcebool;
    Coinscounter Coinscript;
    Quaternion newRotation;
    // Start is called before the first frame update
    void Start()
    {
        GamePlayScript = FindObjectOfType<GameMangerScripts>();
        MainMenuScript = FindObjectOfType<MenuManagerScippts>();
        // Inside this class, PlaneScript names the field. global:: makes this refer to the type.
        PlaneScript = FindObjectOfType<global::PlaneScript>();
        FootBallScript = FindObjectOfType<FootBallController>();
        GameObject.FindGameObjectWithTag("Particle");
        // Levels 30 and 32 start with the car parented to the plane. This step needs PlaneScript,
        // which was found just above.
        if (GamePlayScript.CurrrentLevel == 30 || GamePlayScript.CurrrentLevel == 32)
        {
            chiledpalyer();
            
        }
        // This is the Curvy spline controller on the vehicle. The animejump trigger assigns its
        // spline, and removeWaypoint disables it.
        spline = GetComponent<SplineController>();
        splinecolider = GameObject.FindGameObjectWithTag("animejump");
        FinishCamPOs = GameObject.FindGameObjectWithTag("finishcampos");
        RB = gameObject.GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        if (adforcebool)
        {
           
            // Adds 13000 force per physics step while boosting.
            RB.AddRelativeForce((transform.up) * 13000f);
            // The target keeps the current yaw plus 0.5 degrees and the current roll, with zero
            // pitch.
            Quaternion newRotation = Quaternion.Euler(0f, transform.eulerAngles.y + 0.5f, transform.eulerAngles.z);
            // In FixedUpdate, Time.deltaTime is the fixed step. At 50 Hz the interpolation factor
            // is 0.04 per step.
            transform.rotation = Quaternion.Slerp(transform.localRotation, newRotation, Time.deltaTime * 2f);
        }
    }

    /// <summary>
    /// Ends the boost. It releases the FreezeRotation constraint that finishjump applied.
    /// </summary>
    void Offadforcebool()
    {
      
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        adforcebool = false;
    }


    // Update is called once per frame
    void Update()
    {

        // If the car falls below y -100, it is reset every frame it stays there.
        if (gameObject.transform.position.y < -100)
        {
            GamePlayScript.ResetCar();
        }

        

    }

    private void OnTriggerEnter(Collider other)
    {


        // Sets half-speed slow motion. Invoke delays use scaled time, so TimeScale restores normal
        // speed after 2 real seconds. GMmissionComplete follows 1 real second later, 3 real
        // seconds after entry.
        if (other.CompareTag("Destination"))
        {
            Time.timeScale = 0.5f;
            Invoke("TimeScale", 1f);
            GamePlayScript.FrontClliders = true;
            Invoke("GMmissionComplete", 2f);

           
        }

        if (other.CompareTag("Level22Clear"))
        {
            // Restores normal time 2 seconds later, whatever the time scale currently is.
            Invoke("TimeScale", 2);
            LevelClear = true;
            GamePlayScript.Level22Clear();

        }

        if (other.CompareTag("Level23Clear"))
        {
            Level23Clear = true;
            GamePlayScript.Level23Clear();

        }


        if (other.CompareTag("XrotateTag"))
        {
            // Sets the manager's down-force flag and returns time to normal after 5 seconds.
            GamePlayScript.DownForceBool = true;

            Invoke("TimeScale", 5);

        }

        if (other.CompareTag("AnimationOFF"))
        {
            
        }
  

        if (other.CompareTag("AnimationOFF"))
        {

        }

        if (other.CompareTag("ResetColl"))
        {

            // Touching a ResetColl trigger resets the car immediately.
            GamePlayScript.ResetCar();
            

        }


        if (other.CompareTag("UnchiledPlayer"))
        {

            GamePlayScript.UnchiledPlayer();


        }


        if (other.CompareTag("JumpClear"))
        {
            GamePlayScript.JumpClear = true;


        }



        // The checkpoint object's name must parse as an integer, or Convert.ToInt32 throws. For
        // example, a checkpoint named "3" sets ResetPos to 3. The object is then deactivated, so
        // each checkpoint counts once.
        if (other.CompareTag("checkpoint"))
        {
            GamePlayScript.simplestunts = true;
            GamePlayScript.ResetPos= System.Convert.ToInt32(other.gameObject.name);
            other.gameObject.SetActive(false);
        }

        if (other.CompareTag("Crashed"))
        {
       GamePlayScript.LevelFailedcall();

        }

        if (other.CompareTag("PlayerJump"))
        {
            Time.timeScale = 1;
            // Parents the vehicle to the plane's FlyingPlane. NotChild makes sure the reparenting
            // happens only on the first PlayerJump contact.
            PlaneScript.Child = true;

            if (!NotChild)
            {
                GamePlayScript.CurrentPlayerVehicle.transform.parent = PlaneScript.FlyingPlane.transform;
                NotChild = true;
               
            }

        }

        if (other.CompareTag("NextCall"))
        {
            Time.timeScale = 1;
            // Only acts if LevelClear is already true when it runs 0.1 seconds later.
            Invoke("NextBtnCall", 0.1f);
            GamePlayScript.FrontClliders = false;
            Debug.Log("null error here");

            GamePlayScript.UnchiledPlayer();
        }

        if (other.CompareTag("animejump"))
        {
            Debug.Log("animejump");
            // Moves the car onto the spline referenced by the trigger's animationHandler, starting
            // from position 0, with that handler's speed and exit options.
            spline.Spline = other.GetComponent<animationHandler>().spineController.GetComponent<FluffyUnderware.Curvy.CurvySpline>();
            spline.Speed = other.GetComponent<animationHandler>().Speed;
            spline.Position = 0f;
            freeze = other.GetComponent<animationHandler>().freeze;
            usevelocity = other.GetComponent<animationHandler>().UseVelocity;
            // When changeCamera is set, the RCC camera script is disabled and the camera is pinned
            // to CamJumpPos with zero local offset. removeWaypoint undoes this only when changed
            // is true.
            if (other.GetComponent<animationHandler>().changeCamera)
            {
                changed = true;
                GamePlayScript.PlayerCamera.GetComponent<RCC_Camera>().enabled = false;

                GamePlayScript.PlayerCamera.transform.parent = CamJumpPos.transform;
                GamePlayScript.PlayerCamera.transform.localPosition = Vector3.zero;
                GamePlayScript.PlayerCamera.transform.localEulerAngles = Vector3.zero;
            }

            else
            {
                changed = false;
            }
            spline.enabled = true;
        }

       
        if (other.CompareTag("finishjump"))
        {
            // Levels the pitch before the boost starts.
            transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, transform.eulerAngles.z);
            adforcebool = true;
            // Because adforcebool was just set and this vehicle is the current vehicle, the speed
            // check decides the push. Below 120 the car gains 40 along its local forward;
            // otherwise it gains 20. ForceMode.VelocityChange ignores mass.
            if(GamePlayScript.CurrentPlayerVehicle.GetComponent<RCC_CarControllerV3>().speed < 120f && GamePlayScript.CurrentPlayerVehicle.GetComponent<PlayerTrigger>().adforcebool)
            {
               
                GamePlayScript.CurrentPlayerVehicle.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0, 0, 40f), ForceMode.VelocityChange);
            }
            else
            {
                GamePlayScript.CurrentPlayerVehicle.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0, 0, 20f), ForceMode.VelocityChange);
            }
               GamePlayScript.carFlames.SetActive(true);
                GamePlayScript.NitroSound.Play();
                // The order matters: the boost ends at 2.5 seconds, and the camera and nitro
                // effects are reset at 3.5 seconds.
                Invoke("Offadforcebool", 2.5f);
                Invoke("RestRccCamera", 3.5f);
                // Physics cannot spin the car during the boost, while FixedUpdate still sets the
                // rotation directly.
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;

            GamePlayScript.PlayerCamera.GetComponent<RCC_Camera>().enabled = false;
            GamePlayScript.PlayerCamera.transform.parent = CamJumpPos.transform;
            GamePlayScript.PlayerCamera.transform.localPosition = Vector3.zero;
            GamePlayScript.PlayerCamera.transform.localEulerAngles = Vector3.zero;
        }

        

        if (other.gameObject.tag == "coinmagnet")
        {

            // magnetVal is static on Coinscounter, so the magnet state is shared by every user of
            // that class.
            Coinscounter.magnetVal = true;
            // Cancels the pending timer so a new pickup restarts the full 30 seconds instead of
            // the old timer ending the magnet early.
            if (IsInvoking("MagenetOff"))
            {
                CancelInvoke("MagenetOff");
            }
            Invoke("MagenetOff", 30f);
            mgnt = true;
            CarMagnet.SetActive(true);
            other.gameObject.SetActive(false);
            print("mgnt " + mgnt);
        }
    
    if (other.gameObject.tag == "offnos")
        {
            GamePlayScript.NosOnlySound = true;
            GamePlayScript.AboveLevel38 = true;

                // From this trigger on, the car's top speed is set to 220 and its engine torque to
                // 6000.
                gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 220;
                gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 6000;
        }


        
    }

    private void OnTriggerExit(Collider other)
    {
        // On leaving a direction cube, the car is raised 1 unit and takes the cube's rotation.
        if (other.gameObject.tag == "DirecccctioonCuuubee")
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1, gameObject.transform.position.z);
            gameObject.transform.rotation = other.gameObject.transform.rotation;
        }
    }

    private void OnCollisionEnter(Collision other)
    {
        // The first contact point is where every ball push below is applied.
        contactpoint = other.contacts[0];
        // Ball tags form an else-if chain, so only the first matching tag acts. The pushes use the
        // car's forward and up directions, for example 8 forward plus 5 up as instant velocity
        // change.
        if (other.gameObject.tag == "FootBall")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.forward * 8, contactpoint.point, ForceMode.VelocityChange);
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.up * 5, contactpoint.point, ForceMode.VelocityChange);

          
        }

        else if (other.gameObject.tag == "ThreeBallTag")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.forward * 8, contactpoint.point, ForceMode.VelocityChange);
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.up * 5, contactpoint.point, ForceMode.VelocityChange);

          
        }



        else if (other.gameObject.tag == "FootBallLeft")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();
            // This is a small ordinary force in world axes, not scaled by the car's direction.
            other.gameObject.GetComponent<Rigidbody>().AddForce(0, 5f, 0.5f);


        }

        else if (other.gameObject.tag == "BallShootTag")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();
            // A fixed world-space velocity change, mostly along +X, whichever way the car faces.
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(200, 20, 1), contactpoint.point, ForceMode.VelocityChange);

        }

        else if (other.gameObject.tag == "Level25Ball")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();

            // IMPACT BALL DETECT
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.forward * 10, contactpoint.point, ForceMode.VelocityChange);
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.up * 7, contactpoint.point, ForceMode.VelocityChange);



        }

        else if (other.gameObject.tag == "Level26Ball")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();

            // IMPACT BALL DETECT
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.forward * 10, contactpoint.point, ForceMode.VelocityChange);
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.up * 7, contactpoint.point, ForceMode.VelocityChange);


        }
        else if (other.gameObject.tag == "BallRoling")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();
           
            // IMPACT BALL DETECT
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.forward * 8, contactpoint.point, ForceMode.VelocityChange);
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.up * 7, contactpoint.point, ForceMode.VelocityChange);



        }

        else if (other.gameObject.tag == "Lvl10Ball")
        {

            // Changes the camera before the ball is kicked at 35 along the car's forward.
            GamePlayScript.ChangeCamera();
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();

            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(transform.forward * 35, contactpoint.point, ForceMode.VelocityChange);

        }

        else if (other.gameObject.tag == "OtherBallTag")
        {
            GamePlayScript.Level25Checking();

        }


        else if (other.gameObject.tag == "OtherBallTag" || other.gameObject.tag == "TrifficCar")
        {
            // Traffic car contacts are reported to the manager's traffic check.
            GamePlayScript.TrafficLevelChecking();

        }

        // This check sits outside the ball chain, so it is tested on every collision. The reset
        // happens 0.3 seconds after hitting a hurdle.
        if (other.gameObject.CompareTag("Hurdle"))
        {
            Invoke("DelayResetcar", 0.3f);
        }

    }

    void DelayResetcar()
    {
        GamePlayScript.ResetCar();
    }


    public void playerdirecstraight()
    {
     
    }

    /// <summary>
    /// Respawns the player and removes the environment only after a level clear, then clears
    /// LevelClear so it runs once per clear.
    /// </summary>
    public void NextBtnCall()
    {
        if (LevelClear)
        {
            GamePlayScript.SpwanPlayerr();
            GamePlayScript.NextCallBool = true;
            GamePlayScript.RemoveEnviroment();
            LevelClear = false;
        }
    }

 



    /// <summary>
    /// Invoked by name from several triggers to return to normal speed.
    /// </summary>
    public void TimeScale()
    {
        Time.timeScale = 1;
    }


    public void Ani()
    {
       
    }
    /// <summary>
    /// Needs PlaneScript and its FlyingPlane, so it can only run after Start has found them.
    /// </summary>
    public void chiledpalyer()
    {
        GamePlayScript.CurrentPlayerVehicle.transform.parent = PlaneScript.FlyingPlane.transform;
    }

    public void GMmissionComplete()
    {
        // LevelClear is set first, so a later NextCall trigger can advance to the next level.
        LevelClear = true;
        GamePlayScript.LevelCompletecall();
    }

    /// <summary>
    /// Ends a spline jump. It disables spline control and returns the camera if it was moved. Then
    /// it either stops the car dead or adds a single forward acceleration of 500, and clears both
    /// options for the next jump.
    /// </summary>
    public void removeWaypoint()
    {
        spline.enabled = false;
        if (changed)
        {
            GamePlayScript.PlayerCamera.transform.parent = null;
            GamePlayScript.PlayerCamera.enabled = true;
        }
        changed = false;
        if (freeze)
        {
            RB.velocity = Vector3.zero;

        }
        if (usevelocity)
        {
            RB.AddRelativeForce(Vector3.forward * 500, ForceMode.Acceleration);
        }
        freeze = false;
        usevelocity = false;
    }
    void MagenetOff()
    {
        // Runs 30 seconds after the latest magnet pickup and turns the shared magnet flag and the
        // magnet object off.
        Coinscounter.magnetVal = false;
        mgnt = false;
        CarMagnet.SetActive(false);
        print("Invoke_mgnt " + mgnt);
    }

    /// <summary>
    /// Runs 3.5 seconds after a boost. It frees the camera, refills the nitro image to 1, and stops
    /// the flames and nitro sound.
    /// </summary>
    void RestRccCamera()
    {
        GamePlayScript.PlayerCamera.transform.parent = null;
        GamePlayScript.PlayerCamera.enabled = true;
        GamePlayScript.NosImage.fillAmount = 1;
        GamePlayScript.FillBool = false;
        GamePlayScript.carFlames.SetActive(false);
        GamePlayScript.NitroSound.Stop();
    }

}
