// Stand-in for Unity's UI (UnityEngine.UI) and its events (UnityEngine.Events): Text, Image,
// Button and Slider keep their values as Unity's do; nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }

        /// <summary>A copy whose listeners on engine objects call the objects that remap gives.</summary>
        internal UnityEvent Copy(System.Func<object, object> remap)
        {
            // The copy keeps the listeners added with AddListener and rebinds them to the remapped
            // objects. Unity does not serialize such runtime listeners, so an instantiated copy
            // there starts without them.
            UnityEvent copy = (UnityEvent)System.Activator.CreateInstance(GetType());
            foreach (UnityAction call in listeners)
                copy.listeners.Add(call.Target is Object ? (UnityAction)System.Delegate.CreateDelegate(typeof(UnityAction), remap(call.Target), call.Method) : call);
            return copy;
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        float fill = 1f;
        public Color color = Color.white;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Slider : MonoBehaviour
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        float current;
        float min;
        float max = 1f;
        public SliderEvent onValueChanged = new SliderEvent();

        public float minValue
        {
            get { return min; }
            set { min = value; Set(current); }
        }

        public float maxValue
        {
            get { return max; }
            set { max = value; Set(current); }
        }

        public float value
        {
            get { return current; }
            set { Set(value); }
        }

        void Set(float input)
        {
            float next = Mathf.Clamp(input, min, max);
            if (next == current) return;
            current = next;
            onValueChanged.Invoke(current);
        }
    }
}
