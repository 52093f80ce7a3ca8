using UnityEngine;

public class LevelData : MonoBehaviour
{
    public Transform SpawnPoint;
    public Transform SpawnPoint2;
    public float Timer;
    public bool UseTimer;
    public Transform[] Checkpoints;
    /// <summary>
    /// Starts at zero; nothing in this class advances it.
    /// </summary>
    public int CpCounter = 0;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }
}
