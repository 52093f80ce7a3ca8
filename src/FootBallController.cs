using System.Collections.Generic;
using UnityEngine;

public class FootBallController : MonoBehaviour
{
    public ContactPoint contactpoint;
    public Rigidbody FootBall;
    GameMangerScripts GamePlayScript;
    public bool BallCollid;
    public bool BallCollidedNow;
    public static List<GameObject> Footballs3 = new List<GameObject>();
    // Start is called before the first frame update
    void Start()
    {
        GamePlayScript = GameObject.FindObjectOfType<GameMangerScripts>();
        BallCollidedNow = false;
    }

 
    // Update is called once per frame
    void Update()
    {
 
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("BallCollid"))
        {
            // The two-second delay gives the goal time to show before level 1 advances; the ball
            // is destroyed at the same moment.
            Invoke("MissionComplete", 2.0f);
            Destroy(gameObject, 2.0f);
        }

        else if (other.CompareTag("ThreeBallTagDes"))
        {
            Destroy(gameObject, 1.0f);
           
            // Footballs3 holds the targets already struck, so each target counts toward level 7
            // only once, even if several balls touch it.
            if(Footballs3.Contains(other.gameObject)==false)
            {
                Footballs3.Add(other.gameObject);
                GamePlayScript.FootballLevel7();
            }

        }
        else if (other.CompareTag("BallCollidD"))
        {
            GamePlayScript.LevelCompletecall();
        }
        else if (other.CompareTag("BallCollidDD"))
        {
            Destroy(gameObject, 2.0f);
            // As for BallCollid, the ball is destroyed at the same moment as the goal counts, so
            // the Invoke runs before the ball is gone.
            Invoke("MissionCompleteLvl8", 2.0f);
        }
        else if (other.CompareTag("FiveBallCollid"))
        {
            Destroy(gameObject);
            GamePlayScript.FootballLevel6();
        }
    }



    public void EnableBallBool()
    {
        BallCollid = false;
    }

    public void MissionComplete()
    {
        GamePlayScript.FootballLevel1();
    }

    public void MissionCompleteLvl8()
    {
        GamePlayScript.FootballLevel8();
    }

    public void GoalPanelOff()
    {
        GamePlayScript.LevelStatusHide();
    }
}
