/*
 * Gives a ball a one-time push in one of eight horizontal directions, chosen by Counter when the
 * object starts, and destroys the ball once it falls to local height -10 or below. The push needs
 * a Rigidbody on the same object.
 */
using UnityEngine;

public class OtherBallsScript : MonoBehaviour
{
   public  int Counter;
    public  float XSpeed;
    public  float ZSpeed;

    // Start is called before the first frame update
    void Start()
    {
        // These assignments replace any Inspector values, so both magnitudes are always 200 when
        // the push is applied.
        XSpeed = 200f;
        ZSpeed = 200f;

        AddForce();

    }

    // Update is called once per frame
    void Update()
    {
        // This uses localPosition, so the -10 limit is measured in the parent's space when the
        // ball has a parent.
        if (this.gameObject.transform.localPosition.y <= -10)
        {
            Destroy(this.gameObject);

        }

       
        
    }



    /// <summary>
    /// Called once from Start and only after the speeds are set. Counter values 1 to 8 each give a
    /// direction on the XZ plane; for example, Counter 3 adds force (-200, 0, 200), a diagonal
    /// push. Any other value, including the default 0, adds no force.
    /// </summary>
    public void AddForce()
    {
        if(Counter == 1)
        {
            this.gameObject.GetComponent<Rigidbody>().AddForce(0, 0, ZSpeed);
        }
        if (Counter == 2)
        {
            this.gameObject.GetComponent<Rigidbody>().AddForce(XSpeed, 0, 0);
        }
        if (Counter == 3)
        {
            this.gameObject.GetComponent<Rigidbody>().AddForce(-XSpeed, 0, ZSpeed);
        }
        if (Counter == 4)
        {
            this.gameObject.GetComponent<Rigidbody>().AddForce(-XSpeed, 0, 0);
        }
        if (Counter == 5)
        {
            this.gameObject.GetComponent<Rigidbody>().AddForce(XSpeed, 0, -ZSpeed);
        }
        if (Counter == 6)
        {
            this.gameObject.GetComponent<Rigidbody>().AddForce(XSpeed, 0, ZSpeed);
        }
        if (Counter == 7)
        {
            this.gameObject.GetComponent<Rigidbody>().AddForce(-XSpeed, 0, -ZSpeed);
        }
        if (Counter == 8)
        {
            this.gameObject.GetComponent<Rigidbody>().AddForce(0, 0, -ZSpeed);
        }
    }


}
