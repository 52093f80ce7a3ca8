// The engine stand-in's own driver, not Unity API: it does what the Unity player would. It runs
// frames at 60 a second (Start, FixedUpdate, Update, Invokes and coroutines, LateUpdate, due
// destruction, scene loads), delivers the messages by name, copies prefabs, fills blank
// placeholders for missing scene content, holds the device settings and keeps what the game asked
// of the device, so that a test or the example can read it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameStep = 1f / 60f;

        // Device and OS settings, with the game's platform as default.
        public static RuntimePlatform Platform = RuntimePlatform.Android;
        public static NetworkReachability Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int MemoryMB = MachineMemory();
        public static int LevelCount = 1;

        // What the game asked of the device.
        public static readonly List<string> OpenedUrls = new List<string>();
        public static readonly List<string> Logs = new List<string>();
        public static bool QuitCalled;
        public static int QualityLevel;
        public static bool ActivityIndicator;

        static int nextId;
        static long nextSeq;
        internal static bool building;
        internal static double time;
        internal static int activeScene;
        static int? pendingScene;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public long seq;
        }

        static int MachineMemory()
        {
            // MemoryMB comes from the memory the .NET garbage collector reports as available to
            // the process, not from the device's RAM as Unity's SystemInfo.systemMemorySize
            // reports it.
            return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
        }

        internal static int NextId()
        {
            return ++nextId;
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static List<GameObject> SceneObjects()
        {
            return objects.Where(o => o.InScene).ToList();
        }

        internal static List<Component> SceneComponents()
        {
            // Behaviours get their messages in the order their components were created, whereas
            // Unity promises no order across objects.
            return objects.Where(o => o.InScene && o.activeInHierarchy)
                .SelectMany(o => o.components).Where(c => !c.destroyed).OrderBy(c => c.id).ToList();
        }

        /// <summary>Destroys everything and clears PlayerPrefs, time, the device records and the stand-ins' records.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            pendingScene = null;
            activeScene = 0;
            time = 0;
            Time.frameCount = 0;
            Time.deltaTime = 0f;
            Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
            AudioListener.volume = 1f;
            AudioListener.pause = false;
            Platform = RuntimePlatform.Android;
            Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            MemoryMB = MachineMemory();
            LevelCount = 1;
            OpenedUrls.Clear();
            Logs.Clear();
            QuitCalled = false;
            QualityLevel = 0;
            ActivityIndicator = false;
            RCC_Settings.Reset();
            UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.Reset();
            Firebase.Analytics.FirebaseAnalytics.Events.Clear();
            SocialNetworks.Shared.Clear();
        }

        /// <summary>Makes a new object that is a prefab: an asset, never found and never updated.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            go.prefab = true;
            return go;
        }

        /// <summary>Fills the component's still-null public fields of engine types with blank placeholders named after the field.</summary>
        public static T Fill<T>(T component) where T : Component
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = field.FieldType;
                if (type.IsArray || type.Namespace == null || !type.Namespace.StartsWith("UnityEngine")) continue;
                if (!typeof(Object).IsAssignableFrom(type) || (Object)field.GetValue(component) != null) continue;
                Object placeholder;
                if (type == typeof(GameObject)) placeholder = new GameObject(field.Name);
                else if (type == typeof(Transform)) placeholder = new GameObject(field.Name).transform;
                else if (typeof(Component).IsAssignableFrom(type)) placeholder = new GameObject(field.Name).AddComponent(type);
                else
                {
                    placeholder = (Object)Activator.CreateInstance(type, true);
                    placeholder.name = field.Name;
                }
                field.SetValue(component, placeholder);
            }
            return component;
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        /// <summary>Runs this many real seconds of frames; scaled time goes by Time.timeScale.</summary>
        public static void Seconds(float seconds)
        {
            Frames((int)Math.Round(seconds / FrameStep));
        }

        public static void Frame()
        {
            Time.frameCount++;
            Time.deltaTime = FrameStep * Time.timeScale;
            time += Time.deltaTime;

            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started || !Live(b)) continue;
                b.started = true;
                Call(b, "Start", null);
            }
            // FixedUpdate runs exactly once per frame while timeScale is above zero. Unity instead
            // runs it once for each fixed step of scaled time that has passed, which may be zero
            // or several times per frame.
            if (Time.timeScale > 0f) Each("FixedUpdate");
            Each("Update");
            RunInvokes();
            RunCoroutines();
            Each("LateUpdate");
            RunDestroys();
            if (pendingScene.HasValue) LoadPending();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return SceneComponents().OfType<MonoBehaviour>().ToList();
        }

        static bool Live(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.InScene && b.gameObject.activeInHierarchy;
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) Call(b, message, null);
        }

        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            methods[(type, name)] = found;
            return found;
        }

        /// <summary>Calls a message by name, private or public, as the engine does.</summary>
        internal static void Call(MonoBehaviour b, string name, object arg)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null) return;
            object result;
            try
            {
                result = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                // An exception in a message stops the frame and reaches the caller, whereas Unity
                // logs it and goes on with the other behaviours.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (result is IEnumerator routine) StartCoroutine(b, routine);
        }

        internal static void Awaken(Component c)
        {
            if (!(c is MonoBehaviour b)) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake", null);
            }
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
        }

        internal static void EnabledChanged(Behaviour behaviour, bool enabled)
        {
            if (!(behaviour is MonoBehaviour b)) return;
            if (enabled) Awaken(b);
            else Call(b, "OnDisable", null);
        }

        internal static void ActiveChanged(GameObject go, bool active)
        {
            if (!go.InScene || building) return;
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            go.ComponentsInChildren(found, true);
            foreach (MonoBehaviour b in found)
            {
                if (b.destroyed || b.gameObject.activeInHierarchy != active) continue;
                if (active) Awaken(b);
                else
                {
                    if (b.enabled) Call(b, "OnDisable", null);
                    StopCoroutines(b);
                }
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = time + delay, seq = ++nextSeq });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return invokes.Any(i => i.owner == (object)owner && i.method == method);
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).ThenBy(i => i.seq).ToList())
            {
                if (!invokes.Remove(i) || i.owner.destroyed) continue;
                MethodInfo m = i.owner.GetType().GetMethod(i.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m != null) Call(i.owner, i.method, null);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines.Where(c => c.owner == (object)owner).ToList())
            {
                co.done = true;
                coroutines.Remove(co);
            }
        }

        static void Step(Coroutine co)
        {
            co.waitingFor = null;
            if (!co.routine.MoveNext())
            {
                co.done = true;
                coroutines.Remove(co);
                return;
            }
            co.resumeFrame = Time.frameCount + 1;
            co.resumeAt = 0f;
            object current = co.routine.Current;
            if (current is WaitForSeconds wait) co.resumeAt = (float)(time + wait.seconds);
            else if (current is IEnumerator nested) co.waitingFor = StartCoroutine(co.owner, nested);
            else if (current is Coroutine other) co.waitingFor = other;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.done || co.owner.destroyed) continue;
                if (co.waitingFor != null && !co.waitingFor.done) continue;
                if (Time.frameCount >= co.resumeFrame && time + 1e-5 >= co.resumeAt) Step(co);
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            destroys.Add(new KeyValuePair<Object, double>(obj, time + delay));
        }

        static void RunDestroys()
        {
            foreach (KeyValuePair<Object, double> d in destroys.Where(d => d.Value <= time + 1e-6).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.Key);
            }
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                if (go.InScene && go.activeInHierarchy) ActiveChanged(go, false);
                go.transform.parent?.children.Remove(go.transform);
                MarkDestroyed(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b && Live(b)) Call(b, "OnDisable", null);
                c.gameObject.components.Remove(c);
                Forget(c);
            }
            else obj.destroyed = true;
        }

        static void MarkDestroyed(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList()) MarkDestroyed(child.gameObject);
            foreach (Component c in go.components) Forget(c);
            go.destroyed = true;
            objects.Remove(go);
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour b)
            {
                CancelInvoke(b, null);
                StopCoroutines(b);
            }
        }

        internal static void LoadScene(int index)
        {
            pendingScene = index;
        }

        static void LoadPending()
        {
            int index = pendingScene.Value;
            pendingScene = null;
            foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keepOnLoad).ToList())
                DestroyNow(go);
            activeScene = index;
        }

        internal static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy;
            building = true;
            try
            {
                copy = Clone(source, map);
                foreach (KeyValuePair<Object, Object> pair in map.ToList())
                    if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            }
            finally
            {
                building = false;
            }
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (copy.activeInHierarchy) ActiveChanged(copy, true);
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            copy.activeSelfValue = source.activeSelfValue;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
                if (!(c is Transform) && !c.destroyed) map[c] = copy.AddComponent(c.GetType());
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = Clone(child.gameObject, map);
                childCopy.transform.parent = copy.transform;
                childCopy.transform.localPosition = child.localPosition;
                childCopy.transform.localRotation = child.localRotation;
            }
            return copy;
        }

        static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
        {
            for (Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
            {
                if (t == typeof(MonoBehaviour)) continue;
                // Every field is copied into the clone, private and non-serialized ones included,
                // whereas Unity's Instantiate carries over only serialized fields.
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    f.SetValue(copy, Remap(f.GetValue(source), map));
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Events.UnityEvent e) return e.Copy(v => Remap(v, map));
            if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }
    }
}
