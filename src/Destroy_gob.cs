using UnityEngine;

public class Destroy_gob : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Deactivates rather than destroys, so the object can be re-enabled.
    /// </summary>
    public void OffHAnd()
	{
	this.gameObject.SetActive(false);
	}
}
