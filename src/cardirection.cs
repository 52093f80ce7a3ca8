using UnityEngine;

/// <summary>
/// Holds no logic; Start and Update are left empty.
/// </summary>
public class cardirection : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
