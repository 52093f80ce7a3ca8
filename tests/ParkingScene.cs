using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a parking level blank, as its scene holds it: the car with ParkingController (or
/// ParkingControllerAngled and its angled cube at 30 degrees) and a RewindObjectsTimeKeeper, the
/// camera with its own, the timer text, the "Parking1" and "Parking2" triggers, a wall, and the
/// manager with GameControllerParking and MyGameManager (blank placeholders for the rest, panels
/// hidden). The rewind's static starts fresh, as in a new run.
/// </summary>
public class ParkingScene
{
    public GameControllerParking Controller;
    public GameObject Car, Cam, Parking1, Parking2, Wall;
    public Text Timer;

    public static ParkingScene Build(bool angled = false)
    {
        RewindObjectsTimeKeeper.IndexIcrementBool = false;
        ParkingScene scene = new ParkingScene();
        GameObject canvas = new GameObject("RCCCanvas");
        scene.Timer = LevelScene.Child(LevelScene.Child(canvas, "ImageTimer"), "MyTimer").AddComponent<Text>();
        scene.Parking1 = Tagged("Parking1");
        scene.Parking2 = Tagged("Parking2");
        scene.Wall = Tagged("Untagged");

        scene.Car = Tagged("Player");
        Rigidbody body = scene.Car.AddComponent<Rigidbody>();
        scene.Car.AddComponent<RCC_CarControllerV3>();
        Transform explosion = Host.Prefab("Explosion").transform;
        if (angled)
        {
            ParkingControllerAngled parking = scene.Car.AddComponent<ParkingControllerAngled>();
            parking.rigidPlayerVehicle = body;
            parking.explosionPrefab = explosion;
            parking.gobjCubeAngledForParking = new GameObject("CubeAngled");
            parking.gobjCubeAngledForParking.transform.eulerAngles = new Vector3(0f, 30f, 0f);
        }
        else
        {
            scene.Car.AddComponent<ParkingController>().explosionPrefab = explosion;
        }
        scene.Car.AddComponent<RewindObjectsTimeKeeper>();

        scene.Cam = new GameObject("Cam0");
        scene.Cam.AddComponent<RewindObjectsTimeKeeper>();
        scene.Cam.AddComponent<Rigidbody>();
        scene.Cam.AddComponent<RCC_Camera>();

        GameObject manager = new GameObject(angled ? "GameController" : "GameManager");
        manager.AddComponent<AudioSource>();
        manager.AddComponent<MyGameManager>().PlayerCar = scene.Car;
        GameControllerParking gc = manager.AddComponent<GameControllerParking>();
        gc.RewindObj = new RewindObjectsTimeKeeper[2];
        gc.RewindRigidBody = new Rigidbody[2];
        gc.slider = new GameObject("Slider").AddComponent<Slider>();
        gc.slider.maxValue = 498f;
        gc.slider.value = 498f;
        gc.gobjCam0 = scene.Cam;
        gc.timer = 61f;
        gc.gobjParkingLotDestination = new GameObject("ParkingLot");
        gc.gobjParkingLotDestination.AddComponent<MeshRenderer>();
        scene.Controller = Host.Fill(gc);
        foreach (GameObject hidden in new[] { gc.pnlLevelComplete, gc.pnlLevelFail, gc.pnlLevelPause, gc.gobjDirectionalArrow })
        {
            hidden.SetActive(false);
        }
        return scene;
    }

    public static GameObject Tagged(string tag)
    {
        return LevelHelpers.Trigger(tag, tag).gameObject;
    }

    /// <summary>Passes on the car's entry into the trigger, as the physics would.</summary>
    public void Enter(GameObject trigger)
    {
        Car.SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
    }

    public void Crash(GameObject other)
    {
        Car.SendMessage("OnCollisionEnter", new Collision(other, new ContactPoint(new Vector3(0f, 0f, 9f), Vector3.up)));
    }
}
