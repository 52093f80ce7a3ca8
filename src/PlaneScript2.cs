/*
 * Follows the same waypoint-flight logic, with the same fields and the same end-of-path failure
 * call, but without a trigger pause. PlaneMoveForward is only read here, so flight starts only
 * when something else sets it true. Waypoints are the children of PathGroup.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlaneScript2 : MonoBehaviour
{

    public float movingSpeed = 1;
    /// <summary>
    /// These are the child Transforms of PathGroup in hierarchy order. The group's own Transform is
    /// excluded.
    /// </summary>
    public List<Transform> path;
    public Transform PathGroup;
    public int currentPathObject;
    public int RestartingPoint;
    public float damping = 1;
    public float currentMovingSpeed;
    /// <summary>
    /// Measured on the XZ plane. A larger value switches to the next waypoint earlier and cuts
    /// corners more.
    /// </summary>
    public float DistanceFrompoint = 1;
    public bool LastPoint;
    GameMangerScripts GamePlayScript;
    PlayerTrigger PlayerT;
    public GameObject FlyingPlane;
    public GameObject RemoveBackColl;
    public AudioSource PalneAudio;
    public bool Child;
    public bool PlaneMoveForward;
    // Start is called before the first frame update
    void Start()
    {


        // Fills path before any Move call. PathGroup must be assigned in the Inspector.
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
            // Skips the parent, because GetComponentsInChildren includes it.
            if (spline != PathGroup)
            {
                path.Add(spline);
            }

        }
    }

    // Update is called once per frame
    void Update()
    {
        // Move runs only while this flag is true. Nothing in this class sets it.
        if (PlaneMoveForward)
        {
            Move();

        }
    }

    public void Move()
    {
        // The plane's audio switches on from the first moving frame.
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

                    // The index passed the end of path, so movement stops and the manager is told
                    // the level failed.
                    LastPoint = true;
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

                // Keeps only the yaw part of the look rotation, so the plane turns level toward
                // the waypoint.
                targetRot.x = 0;
                targetRot.z = 0;
                // Time.deltaTime times damping gives a frame-rate-scaled easing step toward that
                // yaw.
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRot, Time.deltaTime * damping);

            }
        }
    }

    public void LastPiont()
    {
    }
}
