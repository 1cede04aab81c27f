/*
 * Keeps the object only in the matching platform mode: at start it destroys the object when ios
 * differs from ScreenCalibrate.iosMode.
 */
using System;
using UnityEngine;

[Serializable]
public class OneOrTheOther : MonoBehaviour
{
	public bool ios;

	public OneOrTheOther()
	{
	}

	public virtual void Start()
	{
		if (ScreenCalibrate.iosMode && !ios)
		{
			Destroy(gameObject);
		}
    
		if (!ScreenCalibrate.iosMode && ios)
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
