/*
 * Temporarily swaps the RCC_Camera TPSHeight to CamHeight while a Player-tagged collider passes
 * through this trigger.
 */
using UnityEngine;
public class CameraHeightMngr : MonoBehaviour {
    public RCC_Camera rccCamScript;
    public float CamHeight;
    float realheight;
    // Start is called before the first frame update
    void Start() {
       realheight = rccCamScript.TPSHeight;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag== "Player")
        {
        rccCamScript.TPSHeight = CamHeight;
       // Re-entering within four seconds queues another restore, and each restore uses the value
       // captured at Start.
       Invoke("resetHeight",4f);
        }
    }

    void resetHeight()
    {
        rccCamScript.TPSHeight = realheight;
    }
}
