/*
 * Moves this object along a fixed route of eight waypoints at a constant speed, one leg per stage.
 * The counter picks the current leg: each frame the matching block steps toward
 * Target1[counter-1], and an exact-position check moves counter on once the object arrives, so
 * Target1 needs at least eight entries.
 */
using UnityEngine;

public class AIPlneScript : MonoBehaviour
{
    public Transform[] Target1;
    public float speed;
    /// <summary>
    /// Stage number from 1 to 9; stage 9 has no movement block, so the object stays at the last
    /// waypoint.
    /// </summary>
    int counter;
    // Use this for initialization
    void Start()
    {

        counter = 1;

    }
    // Update is called once per frame
    void Update()
    {
        if (counter == 1)
        {
            // Distance per frame, which keeps the motion frame-rate independent; for example,
            // speed 10 at 0.02 s per frame gives 0.2 units.
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Target1[0].position, step);

        }

        // MoveTowards lands exactly on the target once it is within one step, so this equality
        // holds and the next block moves toward the following waypoint in the same frame.
        if (transform.position == Target1[0].position)
        {
            counter = 2;
        }
        if (counter == 2)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Target1[1].position, step);
        }

        if (transform.position == Target1[1].position)
        {
            counter = 3;
        }
        if (counter == 3)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Target1[2].position, step);
        }
        if (transform.position == Target1[2].position)
        {
            counter = 4;
        }
        if (counter == 4)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Target1[3].position, step);
        }
        if (transform.position == Target1[3].position)
        {
            counter = 5;
        }
        if (counter == 5)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Target1[4].position, step);
        }
        if (transform.position == Target1[4].position)
        {
            counter = 6;
        }
        if (counter == 6)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Target1[5].position, step);
        }
        if (transform.position == Target1[5].position)
        {
            counter = 7;
        }
        if (counter == 7)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Target1[6].position, step);
        }
        if (transform.position == Target1[6].position)
        {
            counter = 8;
        }
        if (counter == 8)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Target1[7].position, step);
        }
        if (transform.position == Target1[7].position)
        {
            counter = 9;
        }

    }
}
