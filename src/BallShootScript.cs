/*
 * Ends a shot ball when it drops to local height zero or enters a tagged trigger, and reports the
 * result to the game manager. For most outcomes it also shows the stored ball and the hand object
 * again so that another shot can be taken.
 */
using UnityEngine;

public class BallShootScript : MonoBehaviour
{
    GameMangerScripts GamePlayScript;
    public bool BallCollid;
    public bool BallCollidedNow;
    public GameObject Ball;
    public GameObject arows;
    public GameObject FingeringHAnd;
    // Start is called before the first frame update
    void Start()
    {
        GamePlayScript = GameObject.FindObjectOfType<GameMangerScripts>();
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.transform.localPosition.y <= 0)
        {
            Destroy(gameObject);
            GamePlayScript.BallDestroyeCheck();
            arows.SetActive(false);
            Ball.SetActive(true);
            FingeringHAnd.SetActive(true);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("BallCollid"))
        {
            Destroy(gameObject);
            GamePlayScript.FootballLevel4();
            arows.SetActive(false);
            Ball.SetActive(true);
            FingeringHAnd.SetActive(true);
        }

        else if(other.CompareTag("FiveBallKick"))
        {
            // This outcome only reports to the manager and re-shows nothing.
            Destroy(gameObject);
            GamePlayScript.FootballLevel9();

        }

        // Unlike the other two resets, this one leaves the arrows object as it is.
        if (other.CompareTag("destroyball"))
        {
            Destroy(gameObject);
            GamePlayScript.BallDestroyeCheck();
            Ball.SetActive(true);
            FingeringHAnd.SetActive(true);
        }
    }

    public void EnableBallBool()
    {
        BallCollid = false;
    }

    public void GoalPanelOff()
    {
        GamePlayScript.LevelStatusHide();
    }
}
