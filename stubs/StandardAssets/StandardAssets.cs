// Stand-in for the parts of Unity's Standard Assets that the game's scripts use: the cross-platform
// input axes (set by the host for its input), the SmoothFollow camera behaviour and the car
// controller, which keeps the inputs it is given.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name)
        {
            return axes.TryGetValue(name, out float value) ? value : 0f;
        }

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        internal static void Reset()
        {
            axes.Clear();
        }
    }
}

namespace UnityStandardAssets.Utility
{
    public class SmoothFollow : MonoBehaviour
    {
    }
}

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        public float m_MaximumSteerAngle = 25f;
        public float Steering;
        public float AccelInput;
        public float BrakeInput;
        public float HandBrakeInput;

        public float CurrentSteerAngle
        {
            get { return Steering * m_MaximumSteerAngle; }
        }

        public void Move(float steering, float accel, float footbrake, float handbrake)
        {
            Steering = steering;
            AccelInput = accel;
            BrakeInput = footbrake;
            HandBrakeInput = handbrake;
        }
    }
}
