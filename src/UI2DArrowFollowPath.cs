/*
 * Turns this object about y each frame by the target's bearing in its own local space, so its
 * forward axis swings toward gobjBeingFollowedUp.
 */
using UnityEngine;

public class UI2DArrowFollowPath : MonoBehaviour
{
		public Transform gobjBeingFollowedUp;

		private RectTransform rectTransform;
		private Vector3 rotationEuler;

		void Start ()
		{

				rectTransform = GetComponent<RectTransform> ();
		}

		void Update ()
		{
				Vector3 relativePos = transform.InverseTransformPoint (gobjBeingFollowedUp.position);
				float angle = Mathf.Atan2 (relativePos.x, relativePos.z) * Mathf.Rad2Deg;
				transform.Rotate (0, angle, 0);
		

		
		}
}
