using UnityEngine;

/// <summary>
/// Sits on the parking level's GameManager object beside GameControllerParking: holds the
/// player's car and fails the level on a traffic-rule violation.
/// </summary>
public class MyGameManager : MonoBehaviour
{
    public GameObject PlayerCar;

    /// <summary>
    /// Called by DrivingRules on each crossing of a double line.
    /// </summary>
    public void DoubleLineFunction()
    {
        GetComponent<GameControllerParking>().BoolLevelFailed = true;
    }
}
