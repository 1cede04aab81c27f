/*
 * Shows the average frame rate over each updateInterval, with two decimals, on the attached
 * GUIText. It turns itself off in Start if there is no GUIText.
 */
using System;
using UnityEngine;

[Serializable]
public class FPS2 : MonoBehaviour
{
	public float updateInterval;
	private float accum = 0.0f;
	private int frames = 0;
	private float timeleft;
	public FPS2 ()
	{
		updateInterval = 0.5f;
	}

	public virtual void Start ()
	{
		if (!GetComponent<GUIText>())
		{
			print("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	
	public virtual void Update ()
	{
		timeleft -= Time.deltaTime;
		// deltaTime is real frame time multiplied by timeScale, so this ratio is frames per real
		// second. At timeScale 0 both values are 0 and the ratio is NaN.
		accum += Time.timeScale / Time.deltaTime;
		frames++;
		if (!(timeleft > 0))
		{
			GetComponent<GUIText>().text = string.Empty + (accum / frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
	
	public virtual void Main ()
	{
	}
}
