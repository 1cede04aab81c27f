/*
 * Counts howLong down by unscaled time each frame and destroys the object once it reaches zero or
 * below, so timeScale does not slow it. The object can optionally persist across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class Destroyer : MonoBehaviour
{
	public float howLong;
	public bool saveBetweenScenes;
	public virtual void Start ()
	{
		if (saveBetweenScenes)
		{
			DontDestroyOnLoad(gameObject);
		}
	}
	
	public virtual void Update ()
	{
		howLong -= Time.unscaledDeltaTime;
		if (!(howLong > 0))
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}
