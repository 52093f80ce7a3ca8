/*
 * Holds inspector settings for camera, spine and velocity; the class reads none of them itself.
 */
using UnityEngine;

public class animationHandler : MonoBehaviour
{
    public bool changeCamera = true;
    public Transform spineController;
    public Transform cameraObj;
    public Transform camobj2;
    public bool freeze;
    public bool UseVelocity;
    public Vector3 AddVelocity;
    public float Speed = 20;
    void Start()
    {
      
    }

   
}
