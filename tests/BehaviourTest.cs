using UnityEngine;
using Xunit;

// Helpers shared by the Behaviour*Tests.
public static class BehaviourTest
{
    public static T Add<T>() where T : Component
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    public static void Enter(Component trigger, string tag)
    {
        trigger.gameObject.SendMessage("OnTriggerEnter", LevelHelpers.Trigger(tag, tag));
    }

    public static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.1f, expected + " != " + actual);
    }

    public static void Near(Quaternion expected, Quaternion actual)
    {
        Near(expected * Vector3.forward, actual * Vector3.forward);
        Near(expected * Vector3.up, actual * Vector3.up);
    }
}
