// Stand-in for the Curvy spline package (FluffyUnderware.Curvy): a spline whose control points are
// its active child transforms, joined by straight segments, and a controller that moves its
// object along the spline while enabled and raises OnEndReached at the end.
using UnityEngine;
using UnityEngine.Events;

namespace FluffyUnderware.Curvy
{
    public class CurvySpline : MonoBehaviour
    {
        internal Transform[] Points()
        {
            Transform[] found = GetComponentsInChildren<Transform>();
            return found.Length > 1 ? found[1..] : found;
        }

        internal float Length
        {
            get
            {
                Transform[] points = Points();
                float length = 0f;
                for (int i = 1; i < points.Length; i++) length += Vector3.Distance(points[i - 1].position, points[i].position);
                return length;
            }
        }

        /// <summary>The point at this distance along the spline, and the direction of its segment.</summary>
        internal Vector3 At(float distance, out Vector3 direction)
        {
            Transform[] points = Points();
            direction = Vector3.forward;
            for (int i = 1; i < points.Length; i++)
            {
                Vector3 from = points[i - 1].position, to = points[i].position;
                float segment = Vector3.Distance(from, to);
                direction = (to - from).normalized;
                if (distance <= segment || i == points.Length - 1) return Vector3.MoveTowards(from, to, distance);
                distance -= segment;
            }
            return points.Length > 0 ? points[0].position : transform.position;
        }
    }
}

namespace FluffyUnderware.Curvy.Controllers
{
    public class SplineController : MonoBehaviour
    {
        public CurvySpline Spline;
        public float Speed;
        public float Position;
        public UnityEvent OnEndReached = new UnityEvent();

        void Update()
        {
            if (Spline == null) return;
            float length = Spline.Length;
            bool ended = Position >= length;
            Position = Mathf.Clamp(Position + Speed * Time.deltaTime, 0f, length);
            transform.position = Spline.At(Position, out Vector3 direction);
            transform.rotation = Quaternion.LookRotation(direction);
            if (!ended && Position >= length) OnEndReached.Invoke();
        }
    }
}
