/*
 * Spins about x at speed degrees per second while static rotateTyre is set.
 */
using UnityEngine;

public class RotateTyres : MonoBehaviour {
	public static bool rotateTyre;
	public float speed = 360.0f;

	void Update () {
		if (rotateTyre) {
			transform.Rotate (speed * Time.deltaTime, 0, 0);
		}
	}
}
