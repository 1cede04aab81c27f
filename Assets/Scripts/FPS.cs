/*
 * Tracks the frame rate in real time: every updateInterval, fps becomes the frames counted divided
 * by the seconds elapsed. Each frame the text shows that value, or a flat 60 when it is 55 or
 * more.
 */
using System;
using UnityEngine;

[Serializable]
public class FPS : MonoBehaviour
{
	public TextMesh textMesh;
	[NonSerialized]
	public static bool fpsOn;
	public float updateInterval;
	private double lastInterval;
	private int frames = 0;
	private float fps;
	public FPS ()
	{
		updateInterval = 0.5f;
	}

	public virtual void Start ()
	{
		textMesh = (TextMesh) gameObject.GetComponent(typeof(TextMesh));
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
		fpsOn = true;
	}
	
	public virtual void Update ()
	{
		frames++;
		float currTime = Time.realtimeSinceStartup;
		if (!(currTime <= lastInterval + updateInterval))
		{
			// For example, 28 frames in 0.5 s gives 56, which is shown as FPS: 60. fps stays 0
			// until the first interval ends.
			fps = (float) (frames / (currTime - lastInterval));
			frames = 0;
			lastInterval = currTime;
		}
		if (!(fps < 55))
		{
			textMesh.text = "FPS: 60";
		}
		else
		{
			textMesh.text = "FPS: " + fps.ToString("f0");
		}
	}
	
	public virtual void Main ()
	{
	}
}
