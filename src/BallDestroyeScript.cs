/*
 * Removes a ball once its local height drops to zero or below, but only on levels 4 and 6, where
 * the game manager then starts the next football stage. On any other level the ball is left alone.
 */
using UnityEngine;

public class BallDestroyeScript : MonoBehaviour
{
    GameMangerScripts GamePlayScript;
    PlayerTrigger PlayerTrigger;
    // Start is called before the first frame update
    void Start()
    {
        GamePlayScript =GameObject.FindObjectOfType<GameMangerScripts>();
        PlayerTrigger =GameObject.FindObjectOfType<PlayerTrigger>();
    }

    // Update is called once per frame
    void Update()
    {      
            if (GamePlayScript.CurrrentLevel == 4)
            {
                if (gameObject.transform.localPosition.y <= 0)
                {
                    // Destroy takes effect at the end of the frame, so the manager call below
                    // still runs.
                    Destroy(gameObject);
                    GamePlayScript.FootballLevel2();
                }
            }
            else if (GamePlayScript.CurrrentLevel == 6)
            {
                if (gameObject.transform.localPosition.y <= 0)
                {
                    Destroy(gameObject);
                    GamePlayScript.FootballLevel3();
                }
            }
    }
}
