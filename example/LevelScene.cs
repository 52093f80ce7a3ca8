/*
 * Builds a bare level scene in the engine host and gives the caller handles to its parts. Build
 * creates objects in a fixed order: the canvas panels, the camera, one inactive level per index
 * along z, the plane and its path, the car prefabs, and last the GameManager. The GameManager's
 * fields are pointed at those objects before Host.Fill gives each still-null engine field a blank
 * placeholder. After frames have run, Car reads the player's car from the manager, Destination
 * finds a level's goal by child index, and Enter stands in for a physics trigger contact.
 */
using UnityEngine;
using UnityEngine.UI;
using FluffyUnderware.Curvy.Controllers;
using UnityStandardAssets.Utility;

/// <summary>
/// Builds the level scene blank, as the level scene holds it: the GameManager with
/// GameMangerScripts (blank placeholders for what its Inspector would set), the objects that the
/// scripts find by path, the "RCCCamera", one LevelData object per level index with its spawn
/// points and "Destination", the flying plane with its path, and the car prefabs carrying
/// PlayerTrigger, RCC_CarControllerV3 and a Rigidbody.
/// </summary>
public class LevelScene
{
    /// <summary>
    /// The gap along z between neighbouring levels. Level 3 sits at z 3000, its SpawnPoint2 at 3050
    /// and its Destination at 3200, so levels never overlap.
    /// </summary>
    public const float LevelSpacing = 1000f;

    public GameMangerScripts Manager;
    public GameObject[] Levels;
    public GameObject[] CarPrefabs;
    public RCC_Camera Camera;
    public GameObject PauseBtn, CompletePanel, PausedPanel, FailedPanel, RemainingBallPanel;
    public PlaneScript Plane;

    public GameObject Car
    {
        get { return Manager.CurrentPlayerVehicle; }
    }

    public static LevelScene Build(int cars = 3, int levels = 49)
    {
        LevelScene scene = new LevelScene();

        GameObject canvas = new GameObject("RCCCanvas");
        // The panels sit under RCCCanvas/NewObjects with their names kept letter for letter, since
        // a lookup by path matches names exactly.
        GameObject newObjects = Child(canvas, "NewObjects");
        scene.PauseBtn = Child(newObjects, "PauseBtn");
        scene.CompletePanel = Child(newObjects, "LvlCpmpletePenel");
        scene.PausedPanel = Child(newObjects, "LvlPausedPenel");
        scene.FailedPanel = Child(newObjects, "LvlFailedPenel");
        scene.RemainingBallPanel = Child(newObjects, "RemainingBallPanel");

        GameObject camera = new GameObject("RCCCamera");
        scene.Camera = camera.AddComponent<RCC_Camera>();
        SmoothFollow smooth = camera.AddComponent<SmoothFollow>();
        smooth.enabled = false;

        scene.Levels = new GameObject[levels];
        for (int i = 0; i < levels; i++)
        {
            GameObject level = new GameObject("Level" + i);
            level.transform.position = new Vector3(0f, 0f, i * LevelSpacing);
            LevelData data = level.AddComponent<LevelData>();
            // Child order matters: SpawnPoint is child 0, SpawnPoint2 is child 1 and Destination
            // is child 2, which Destination(int) reads. Inserting a child before them shifts that
            // index.
            data.SpawnPoint = Child(level, "SpawnPoint").transform;
            data.SpawnPoint2 = Child(level, "SpawnPoint2", new Vector3(0f, 0f, 50f)).transform;
            data.Checkpoints = new Transform[0];
            GameObject destination = Child(level, "Destination", new Vector3(0f, 0f, 200f));
            destination.tag = "Destination";
            // This is the collider that Enter finds, so Enter needs no BoxCollider of its own
            // here.
            destination.AddComponent<BoxCollider>().isTrigger = true;
            level.SetActive(false);
            scene.Levels[i] = level;
        }

        GameObject plane = new GameObject("Plane");
        plane.AddComponent<AudioSource>();
        scene.Plane = plane.AddComponent<PlaneScript>();
        scene.Plane.FlyingPlane = Child(plane, "FlyingPlane");
        scene.Plane.PathGroup = new GameObject("PlanePath").transform;
        for (int i = 1; i <= 4; i++)
        {
            Child(scene.Plane.PathGroup.gameObject, "Point" + i, new Vector3(0f, 20f, i * 500f));
        }

        scene.CarPrefabs = new GameObject[cars];
        for (int i = 0; i < cars; i++)
        {
            scene.CarPrefabs[i] = CarPrefab("Car" + i);
        }

        // The manager comes last so that the fields below can point at the levels, car prefabs and
        // camera component already built.
        GameObject manager = new GameObject("GameManager");
        GameMangerScripts gm = manager.AddComponent<GameMangerScripts>();
        gm.level = scene.Levels;
        gm.PlayerVehicles = scene.CarPrefabs;
        gm.TotalPalyerCar = cars;
        gm.SmoothCamera = smooth;
        gm.NOSBtn = new GameObject("NOSBtn");
        gm.NOSBtn.AddComponent<Button>();
        gm.racebtn = ControlButton("RaceBtn");
        gm.brakebtn = ControlButton("BrakeBtn");
        gm.rightbtn = ControlButton("RightBtn");
        gm.leftbtn = ControlButton("LeftBtn");
        gm.handbrakebtn = ControlButton("HandbrakeBtn");
        gm.LevelStatusTxt = new GameObject("LevelStatusTxt").AddComponent<Text>();
        Child(gm.LevelStatusTxt.gameObject, "StatusBackground");
        // Fill runs after the assignments because it only gives placeholders to engine fields that
        // are still null. It skips arrays, so level and PlayerVehicles must be set above by hand.
        scene.Manager = Host.Fill(gm);
        return scene;
    }

    /// <summary>
    /// A car prefab: PlayerTrigger, RCC_CarControllerV3, a Rigidbody and a disabled spline
    /// controller whose end ends the ride (PlayerTrigger.removeWaypoint), with its flames, jump
    /// camera position and magnet as children.
    /// </summary>
    public static GameObject CarPrefab(string name)
    {
        // Host.Prefab marks the car as an asset, so its own components never get messages; only
        // copies made from it run.
        GameObject car = Host.Prefab(name);
        car.tag = "Player";
        GameObject flames = Child(car, "CarFlames");
        GameObject camJump = Child(car, "CamJumpPos", new Vector3(0f, 3f, -6f));
        GameObject magnet = Child(car, "CarMagnet");
        magnet.SetActive(false);
        car.AddComponent<Rigidbody>();
        car.AddComponent<RCC_CarControllerV3>();
        SplineController spline = car.AddComponent<SplineController>();
        spline.enabled = false;
        PlayerTrigger trigger = car.AddComponent<PlayerTrigger>();
        // The listener is bound to this prefab's PlayerTrigger. The host's Instantiate copies the
        // event and rebinds the listener to the copy's PlayerTrigger, so each spawned car ends its
        // own ride.
        spline.OnEndReached.AddListener(trigger.removeWaypoint);
        trigger.CarFlames = flames;
        trigger.CamJumpPos = camJump;
        trigger.CarMagnet = magnet;
        return car;
    }

    public static GameObject Child(GameObject parent, string name)
    {
        return Child(parent, name, Vector3.zero);
    }

    public static GameObject Child(GameObject parent, string name, Vector3 localPosition)
    {
        GameObject child = new GameObject(name);
        // The parent is set before localPosition, so the offset is measured from the parent: a
        // child at (0, 0, 50) under Level2 lands at z 2050.
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPosition;
        return child;
    }

    static Button ControlButton(string name)
    {
        GameObject button = new GameObject(name);
        button.AddComponent<Image>();
        button.AddComponent<RCC_UIController>();
        return button.AddComponent<Button>();
    }

    public GameObject Destination(int level)
    {
        // Child 2 is Destination, per the order in Build; an index outside Levels throws.
        return Levels[level].transform.GetChild(2).gameObject;
    }

    /// <summary>
    /// Puts the car on the trigger and passes on its entry, as the physics would.
    /// </summary>
    public void Enter(GameObject trigger)
    {
        // The car is moved first, so the handler sees it at the trigger's position. Then
        // OnTriggerEnter is sent with the trigger's own Collider, or with a new BoxCollider when
        // it has none.
        Car.transform.position = trigger.transform.position;
        Car.SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>() ?? trigger.AddComponent<BoxCollider>());
    }
}
