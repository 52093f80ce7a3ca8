/*
 * Ends the level from the ball's state. Each frame with local height at or below zero reports
 * failure, and a trigger tagged NewDestination reports completion, both through GameMangerScripts.
 */
using UnityEngine;

public class Lvl10Ball : MonoBehaviour
{
    GameMangerScripts GamePlayScript;
    // Use this for initialization
    void Start ()
    {
        GamePlayScript = FindObjectOfType<GameMangerScripts>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(this.gameObject.transform.localPosition.y <= 0f)
        {
            GamePlayScript.LevelFailedcall();
        }
    }
	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("NewDestination"))
        {
            GamePlayScript.LevelCompletecall();
        }
	}
}
