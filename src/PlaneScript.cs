/*
 * Flies a plane along the waypoints under PathGroup. Start gathers the waypoints, looks up the
 * scene's game manager, and silences the plane's audio. While PlaneMoveForward is true, each frame
 * moves toward the current waypoint and eases the plane's yaw toward it. The next waypoint is
 * taken once the horizontal distance is within DistanceFrompoint. Passing the final waypoint sets
 * LastPoint and calls LevelFailedcall. A trigger tagged "123" pauses the flight for 5 seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlaneScript : MonoBehaviour
{
    public float movingSpeed = 1;
    /// <summary>
    /// Holds waypoints in hierarchy order, including nested children, as returned by
    /// GetComponentsInChildren.
    /// </summary>
    public List<Transform> path;
    public Transform PathGroup;
    /// <summary>
    /// This is an index into path. Move assumes it is below path.Count whenever LastPoint is false.
    /// </summary>
    public int currentPathObject;
    public int RestartingPoint;
    public float damping = 1;
    public float currentMovingSpeed;
    /// <summary>
    /// The distance is compared on the XZ plane only, so height differences never delay switching
    /// to the next waypoint.
    /// </summary>
    public float DistanceFrompoint = 1;
    public bool LastPoint;
    GameMangerScripts GamePlayScript;
    PlayerTrigger PlayerT;
  public  GameObject FlyingPlane;
    public GameObject RemoveBackColl;
    public AudioSource PalneAudio;
    public bool Child;
    public bool PlaneMoveForward;
    // Start is called before the first frame update
    void Start()
    {
        // GetPath must run before the first Move, because Move indexes path directly. It needs
        // PathGroup assigned.
        GetPath();
        GamePlayScript = FindObjectOfType<GameMangerScripts>();
        PlayerT = FindObjectOfType<PlayerTrigger>();
        RemoveBackColl = GameObject.FindGameObjectWithTag("RemoveColl");
        PalneAudio = GetComponent<AudioSource>();
        PalneAudio.enabled = false;
    }
    void GetPath()
    {

        //get path object
        var splineObjects = PathGroup.GetComponentsInChildren<Transform>();

        // add all in list,
        path = new List<Transform>();

        foreach (Transform spline in splineObjects)
        {
            // GetComponentsInChildren also returns the group's own Transform, so that Transform is
            // skipped here.
            if (spline != PathGroup)
            {
                path.Add(spline);
            }

        }
    }

        // Update is called once per frame
    void Update()
    {
        if (PlaneMoveForward)
        {
            Move();

        }
    }

    public void Move()
    {
        // The audio is enabled on every moving frame and is not disabled again in this class.
        PalneAudio.enabled = true;
        if (!LastPoint)
        {

            // control plane distance betwen tow points
            if (Vector3.Distance(new Vector3(this.transform.position.x, 0, this.transform.position.z), new Vector3(path[currentPathObject].position.x, 0, path[currentPathObject].position.z)) <= DistanceFrompoint)
            {
                // then move to next point
                currentPathObject++;
                // if its last point then stop
                if (currentPathObject >= path.Count)
                {
                   
                    // For example, with 4 waypoints, leaving index 3 makes the index 4, which
                    // equals Count. The flight then stops for good, because LastPoint is never
                    // reset here.
                    LastPoint = true;
                    // Reaching the end of the path is reported to the manager as a level failure.
                    GamePlayScript.LevelFailedcall();
                }

            }

            //move transformm
            if (!LastPoint)
            {
                //transform move method
                this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(path[currentPathObject].position.x, path[currentPathObject].position.y, path[currentPathObject].position.z), movingSpeed * Time.deltaTime);

                // look at path rotation
                Quaternion targetRot = Quaternion.LookRotation(path[currentPathObject].position - this.transform.position);

                // Zeroing the x and z parts of the quaternion removes pitch and roll, so the plane
                // only turns about Y toward the waypoint.
                targetRot.x = 0;
                targetRot.z = 0;
                // With damping 1 at 60 fps, each frame covers about 1/60 of the remaining angle.
                // The turn therefore eases in rather than snapping.
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRot, Time.deltaTime * damping);

            }
        }
    }


    /// <summary>
    /// Only a trigger tagged "123" pauses the plane. PlaneMoveForward is set back to true 5 seconds
    /// later.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("123"))
        {
            PlaneMoveForward = false;
            Invoke("TrueBool", 5f);
        }
    }

    /// <summary>
    /// Invoked by name after the pause. A second "123" trigger within those 5 seconds queues
    /// another resume.
    /// </summary>
    public void TrueBool()
    {
        PlaneMoveForward = true;
    }

    public void LastPiont()
    {
    }
}
