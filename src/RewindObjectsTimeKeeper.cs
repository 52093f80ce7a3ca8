using UnityEngine;

/// <summary>
/// Records its object's pose each physics step (so not while paused) while the level saves
/// positions, keeping the latest TotalPoses; the last index is the latest pose and lower indexes
/// are older. Draging puts the object back at the pose the rewind slider picked.
/// </summary>
public class RewindObjectsTimeKeeper : MonoBehaviour
{
    const int TotalPoses = 499;

    /// <summary>
    /// Set once poses are being recorded; ParkingController counts crashes only then.
    /// </summary>
    public static bool IndexIcrementBool;
    public int indexVal;

    Vector3[] positions;
    Quaternion[] rotations;
    GameControllerParking GameController;

    void Start()
    {
        GameController = FindObjectOfType<GameControllerParking>();
    }

    void FixedUpdate()
    {
        if (!GameController.SaveLastPos)
        {
            return;
        }
        if (positions == null)
        {
            // The first pose fills every slot, so the slider never picks an empty one.
            positions = new Vector3[TotalPoses];
            rotations = new Quaternion[TotalPoses];
            for (int i = 0; i < TotalPoses; i++)
            {
                positions[i] = transform.position;
                rotations[i] = transform.rotation;
            }
        }
        System.Array.Copy(positions, 1, positions, 0, TotalPoses - 1);
        System.Array.Copy(rotations, 1, rotations, 0, TotalPoses - 1);
        positions[TotalPoses - 1] = transform.position;
        rotations[TotalPoses - 1] = transform.rotation;
        IndexIcrementBool = true;
    }

    public void Draging()
    {
        transform.position = positions[indexVal];
        transform.rotation = rotations[indexVal];
    }
}
