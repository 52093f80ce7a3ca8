/*
 * Moves or rotates an object back and forth on a timer. Start picks one mode in the order X,
 * up-down, Y, Z, animation, and schedules that mode's toggle method with Invoke. Each toggle
 * method flips its bool and schedules itself again, so the flipping repeats for the object's
 * lifetime. Update checks the modes in a different order (X, Y, Z, up-down) and moves Speed units
 * per second, or rotates Speed degrees per second, in the direction the current bool selects.
 */
using UnityEngine;

public class PlaneRotateScript : MonoBehaviour
{
    /// <summary>
    /// Each Use flag turns on one mode, and the bool paired with it holds that mode's current
    /// direction. Only the toggle methods change these bools at runtime.
    /// </summary>
    public bool XCounter;
    public bool UseXCounter;
    public bool YCounter;
    public bool UseYCounter;
    public bool UseZCounter;
    public bool ZCounter;
    public bool UseAnimation;
    public bool UseUpDown;
    public bool UseUpDownbool;
    /// <summary>
    /// This is units per second for the Translate modes and degrees per second for the Z rotation,
    /// because each step is scaled by Time.deltaTime.
    /// </summary>
    public int Speed;
    public bool PlayAnimationBool;
    // Start is called before the first frame update
    void Start()
    {
        // Only the first enabled flag gets a timer. When both UseYCounter and UseUpDown are set,
        // Start schedules UpPosition, but Update moves along Y using YCounter.
        if (UseXCounter)
        {
            Invoke("XPositionChange", 2);
        }
       else if (UseUpDown)
        {
            Invoke("UpPosition", 1);
        }
      else  if (UseYCounter)
        {
            Invoke("YPositionChange", 1);
        }
      else if (UseZCounter)
        {
            Invoke("ZPositionChange", 3);
        }
    
     else  if (UseAnimation)
        {
            Invoke("PlayAni", 2);
        }
   

    }

    // Update is called once per frame
    void Update()
    {
        // Translate uses local axes by default. For example, with Speed 4 and XCounter starting
        // false, the object moves 4 units per second along local +X for 2 seconds. After that it
        // moves along -X for 5 seconds, and the two directions keep alternating.
        if (UseXCounter)
        {
            if (XCounter)
            {
                transform.Translate(Vector3.left * Time.deltaTime * Speed);
            }
            else if (!XCounter)
            {
                transform.Translate(-Vector3.left * Time.deltaTime * Speed);
            }
        }

       else if (UseYCounter)
        {
            if (YCounter)
            {
                transform.Translate(Vector3.down * Time.deltaTime * Speed);
            }
            else if (!YCounter)
            {

                transform.Translate(-Vector3.down * Time.deltaTime * Speed);
            }
        }
        else if (UseZCounter)
        {
            if (ZCounter)
            {
                // Rotate turns about the local Z axis. At Speed 90 that is a quarter turn in each
                // direction per 5-second phase.
                transform.Rotate(-Vector3.forward * Time.deltaTime * Speed);
            }
            else if (!ZCounter)
            {

                transform.Rotate(Vector3.forward * Time.deltaTime * Speed);
            }

        }

        else if (UseUpDown)
        {
            if (UseUpDownbool)
            {
                transform.Translate(Vector3.down * Time.deltaTime * Speed);
            }
            else if (!UseUpDownbool)
            {
                transform.Translate(-Vector3.down * Time.deltaTime * Speed);
            }
        }
       if (PlayAnimationBool)
        {

        }
       else if (!PlayAnimationBool)
        {

        }

    }
    public void UpPosition()
    {
        // Invoke calls the method by its string name, so renaming this method stops the repeat
        // without any error. The direction alternates every 1.5 seconds after the first flip at 1
        // second.
        UseUpDownbool = !UseUpDownbool;
        Invoke("UpPosition", 1.5f);
    }
    public void XPositionChange()
    {
        XCounter = !XCounter;
        // Reschedules the flip so each X direction lasts 5 seconds.
        Invoke("XPositionChange", 5);
     
    }
    public void YPositionChange()
    {
        YCounter = !YCounter;
        // The Y direction flips every 2 seconds.
        Invoke("YPositionChange", 2);

    }
    public void ZPositionChange()
    {
        ZCounter = !ZCounter;
        // The Z rotation direction flips every 5 seconds.
        Invoke("ZPositionChange", 5);

    }
    public void PlayAni()
    {
        PlayAnimationBool = !PlayAnimationBool;
        Invoke("PlayAni", 2);

    }
}
