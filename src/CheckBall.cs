using UnityEngine;

public class CheckBall : MonoBehaviour
{
    public ContactPoint contactpoint;
    public Rigidbody FootBall;
    GameMangerScripts GamePlayScript;
    // Start is called before the first frame update
    void Start()
    {
        GamePlayScript = GameObject.FindObjectOfType<GameMangerScripts>();
    }

    // Update is called once per frame
    void Update()
    {
        // A drop to local height -3 or lower fails the level, and the ball is removed so the
        // failure is reported only once.
        if (gameObject.transform.localPosition.y <= -3)
        {
            Destroy(gameObject);
            GamePlayScript.LevelFailedcall();
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        // Reaching this target completes the level but leaves the ball in place.
        if (other.CompareTag("Level26Destination"))
        {
            GamePlayScript.LevelCompletecall();
        }
    }
}
