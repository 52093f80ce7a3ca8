// Stand-in for Unity's runtime services that the game's scripts call: Time, PlayerPrefs (in
// memory), Application, SystemInfo, QualitySettings, Handheld, Debug and the attributes. Device
// and OS parts are Host settings; what the game asks of the device is kept in Host's records.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        IPhonePlayer = 8,
        Android = 11
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public enum AndroidActivityIndicatorStyle
    {
        InversedSmall = 3
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
        public static int frameCount;

        public static float time
        {
            get { return (float)Host.time; }
        }

        public static float fixedDeltaTime
        {
            get { return Host.FrameStep; }
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Application
    {
        public static RuntimePlatform platform
        {
            get { return Host.Platform; }
        }

        public static NetworkReachability internetReachability
        {
            get { return Host.Reachability; }
        }

        public static int levelCount
        {
            get { return Host.LevelCount; }
        }

        public static int loadedLevel
        {
            get { return Host.activeScene; }
        }

        public static void LoadLevel(int index)
        {
            Host.LoadScene(index);
        }

        public static void OpenURL(string url)
        {
            Host.OpenedUrls.Add(url);
        }

        public static void Quit()
        {
            Host.QuitCalled = true;
        }
    }

    public static class SystemInfo
    {
        public static int systemMemorySize
        {
            get { return Host.MemoryMB; }
        }
    }

    public static class QualitySettings
    {
        public static void SetQualityLevel(int index)
        {
            Host.QualityLevel = index;
        }
    }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
        }

        public static void StartActivityIndicator()
        {
            Host.ActivityIndicator = true;
        }

        public static void StopActivityIndicator()
        {
            Host.ActivityIndicator = false;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Host.Logs.Add(Convert.ToString(message));
        }

        public static void LogError(object message)
        {
            Host.Logs.Add(Convert.ToString(message));
        }
    }

    public class AsyncOperation
    {
        public bool allowSceneActivation;
    }

    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    public sealed class SerializeField : Attribute
    {
    }

    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }
}
