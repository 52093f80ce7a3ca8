/*
 * Reacts to collisions by the other object's tag. Tagged balls play the game manager's shared ball
 * sound and get pushed at the contact point, while other tags call manager checks or do nothing.
 * The manager is looked up once in Start, so it must already be in the scene.
 */
using UnityEngine;

public class BallAddForce : MonoBehaviour
{
    /// <summary>
    /// Last stored contact: the other-ball branches overwrite it with the collision's first
    /// contact, and the Player branch reuses whatever it holds.
    /// </summary>
    public ContactPoint contactpoint;
    GameMangerScripts GamePlayScript;
    // Use this for initialization
    void Start()
    {
        GamePlayScript = FindObjectOfType<GameMangerScripts>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player")
        {

            // Each sounding branch enables the source before Play, because a disabled AudioSource
            // does not play.
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();
            // This force goes on this ball itself, and Acceleration mode ignores mass, so (0, 5,
            // 5) gives the same push to any weight.
            GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(0, 5f, 5f), contactpoint.point, ForceMode.Acceleration);



        }


        else if (other.gameObject.tag == "ThreeBallTag")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();
            contactpoint = other.contacts[0];


            // Unlike the Player branch, these pushes go on the other object's rigidbody.
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(-20, 3.1f, 0.5f), contactpoint.point, ForceMode.Acceleration);






        }


        else if (other.gameObject.tag == "FootBallLeft")
        {



        }

        else if (other.gameObject.tag == "BallShootTag")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();
            contactpoint = other.contacts[0];


            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(200, 20f, 1), contactpoint.point, ForceMode.Acceleration);




        }

        else if (other.gameObject.tag == "Level25Ball")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();
            contactpoint = other.contacts[0];


            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(-20, 5, 1), contactpoint.point, ForceMode.Acceleration);





        }
        else if (other.gameObject.tag == "Level26Ball")
        {

            // No sound plays here, and this overload uses the default force mode, so heavier
            // objects gain less speed.
            other.gameObject.GetComponent<Rigidbody>().AddForce(0, 5, 0.5f);







        }
        else if (other.gameObject.tag == "BallRoling")
        {
            GamePlayScript.BallSound.enabled = true;
            GamePlayScript.BallSound.Play();
            contactpoint = other.contacts[0];


            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(0, 0f, 0f), contactpoint.point, ForceMode.Acceleration);





        }

       else if(other.gameObject.tag== "OtherBallTag")
        {
            GamePlayScript.Level25Checking();
        }

        else if (other.gameObject.tag == "OtherBallTag"|| other.gameObject.tag == "TrifficCar")
        {
            GamePlayScript.TrafficLevelChecking();
        }
    }





}
