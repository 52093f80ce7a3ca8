// Stand-in for the Realistic Car Controller package (RCC_*): the car controller, its camera,
// settings, UI buttons and AI car, with only the members that the game's scripts use. The car's
// speed is read from its Rigidbody, which the host moves; nothing is driven or simulated here.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl = true;
    public float maxspeed = 220f;
    public float engineTorque = 2000f;

    /// <summary>Speed in km/h, read from the car's Rigidbody.</summary>
    public float speed
    {
        get
        {
            Rigidbody body = GetComponent<Rigidbody>();
            return body == null ? 0f : body.velocity.magnitude * 3.6f;
        }
    }
}

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
    public float TPSHeight = 2.5f;
    public float TPSDistance = 6f;
}

public class RCC_Settings
{
    static RCC_Settings settings;

    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;

    public static RCC_Settings instance
    {
        get { return settings ?? (settings = new RCC_Settings()); }
    }

    internal static void Reset()
    {
        settings = null;
    }
}

public class RCC_UIController : MonoBehaviour
{
    public bool pressing;
    public float input;
}

public class RCC_AICarController : MonoBehaviour
{
    public int currentWaypoint;
}
