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
		bool val = true;
		if (ScreenCalibrate.iosMode == val && !ios)
		{
			Destroy(gameObject);
		}
    
		if (!ScreenCalibrate.iosMode && ios == val)
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
