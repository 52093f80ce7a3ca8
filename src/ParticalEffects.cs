/*
 * Turns on two celebration effect objects when the player, or a ball tagged FootBall or
 * Level25Ball, enters this trigger; only the player also enables the firecracker sound.
 */
using UnityEngine;

public class ParticalEffects : MonoBehaviour
{
    public GameObject CongratsEffects;
    public GameObject CongratsEffects2;
    public AudioSource FirecrackerSound;
    // Use this for initialization
    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        // This thing is finishline
        if (other.CompareTag("Player"))
        {
            CongratsEffects.SetActive(true);
            CongratsEffects2.SetActive(true);
            if (FirecrackerSound != null)
            {
                // The sound is optional; enabling the AudioSource component plays it only if the
                // source is set to play on awake.
                FirecrackerSound.enabled = true;
            }
        }
        // Level Finish line 
        // fotball, Football Stunts 2,football lesson 2
        else if (other.CompareTag("FootBall"))
        {
            CongratsEffects.SetActive(true);
            CongratsEffects2.SetActive(true);
        }
        // Basketball Stunts: Level 2
        else if (other.CompareTag("Level25Ball"))
        {
            CongratsEffects.SetActive(true);
            CongratsEffects2.SetActive(true);
        }
    }
}
