/*
 * Moves an object back and forth along its own X and/or Y axis at Speed units per second. Each
 * enabled axis reverses direction on a self-repeating timer.
 */
using UnityEngine;

public class BasketBallPole : MonoBehaviour
{
    public bool XCounter;
    public bool UseXCounter;
    public bool YCounter;
    public bool UseYCounter;
    public int Speed;
    
    // Start is called before the first frame update
    void Start()
    {
        if (UseXCounter == true)
        {
            // The first X flip comes after 5 seconds and later flips every 4 seconds. With Speed 2
            // the object first goes 10 units and then 8 each way, so it swings around a point 2
            // units from where it started.
            Invoke("XPositionChange", 5.0f);
        }
        if (UseYCounter == true)
        {
            Invoke("YPositionChange", 3.0f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (UseXCounter == true)
        {
            if (XCounter == true)
            {
                transform.Translate(Vector3.left * Time.deltaTime * Speed);
            }
            else if (XCounter == false)
            {
                // The negative of Vector3.left points right, so a false XCounter moves the object
                // along positive X.
                transform.Translate(- Vector3.left * Time.deltaTime * Speed);
            }
        }
        if (UseYCounter == true)
        {
            if (YCounter == true)
            {
                transform.Translate(Vector3.down* Time.deltaTime * Speed);
            }
            else if (YCounter == false)
            {
                transform.Translate(-Vector3.down * Time.deltaTime * Speed);
            }
        }
    }
    public void XPositionChange()
    {
        XCounter = !XCounter;
        // Re-scheduling here keeps the flips repeating.
        Invoke("XPositionChange", 4.0f);
    }

    public void YPositionChange()
    {
        YCounter = !YCounter;
        Invoke("YPositionChange", 3.0f);
    }
}
