/*
 * Sets the camera's orthographic size from the screen's height-to-width ratio, mapping 0.5625 to
 * 3.4 and 0.75 to 4.1.
 */
using System;
using UnityEngine;

[Serializable]
public class ScreenChange : MonoBehaviour
{
	public Camera cam;

	public void Start ()
	{
		float h = Screen.height;
		float w = Screen.width;
		float ratio = h / w;
		ratio -= 0.5625f;
		ratio /= 0.1875f;
		ratio = 3.4f + (0.7f * ratio);
		cam.orthographicSize = ratio;
	}

	public void Main ()
	{
	}
}
