/*
 * Each frame, shrinks this object to 80% of the scale captured in Start while InputManager.forward
 * is exactly 1.0, and restores that scale otherwise.
 */
using UnityEngine;

public class GasPedalScript : MonoBehaviour
{
	private Vector3 scale;

	void Start ()
	{
		scale = transform.localScale;
	}
	
	void Update ()
	{
		if (InputManager.forward == 1.0f) {
			transform.localScale = scale * 0.8f;
		} else {
			transform.localScale = scale;
		}
	}
}
