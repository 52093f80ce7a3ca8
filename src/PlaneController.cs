using UnityEngine;

public class PlaneController : MonoBehaviour
{
    public int Speed;
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
      // Translate works in local space by default, so the object moves along its own left axis at
      // Speed units per second.
      transform.Translate(Vector3.left * Time.deltaTime * Speed);
     
       
    }
}
