/*
 * Sends an AI car back to its spawn point when it enters a trigger tagged PlaneCollid. Its motion
 * stops, its waypoint progress restarts at zero, and it takes SpawnPoint's position and rotation.
 */
using UnityEngine;

public class AIPaneDirection : MonoBehaviour
{
    private RCC_AICarController CarController;
    public Transform SpawnPoint;

    
    void Start()
    {
        CarController = GetComponent<RCC_AICarController>();
    }

    
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("PlaneCollid"))
        {
            GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            CarController.currentWaypoint = 0;
            transform.position = SpawnPoint.position;
            transform.rotation = SpawnPoint.rotation;
        }
    }
}
