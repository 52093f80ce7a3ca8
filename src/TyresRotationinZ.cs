/*
 * Spins this object about its local z axis at 500 degrees per second.
 */
using UnityEngine;

public class TyresRotationinZ : MonoBehaviour {

		void Start () {
		}

		void Update () {
				gameObject.transform.Rotate (0f, 0f, Time.deltaTime * 500f);
		}

		void FixedUpdate () {
		}
}
