using System;
using UnityEngine;

[Serializable]
public class ScreenChange : MonoBehaviour
{
	public Camera cam;

	public void Start ()
	{
		float num = (float)Screen.height;
		float num2 = (float)Screen.width;
		float num3 = num / num2;
		num3 -= 0.5625f;
		num3 /= 0.1875f;
		num3 = 3.4f + (0.7f * num3);
		cam.orthographicSize = num3;
	}

	public void Main ()
	{
	}
}
