/*
 * In PC mode, an object with clicker set is moved to x = 1000 and any other object is destroyed.
 * Outside PC mode nothing happens, and the flag is read only once, in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyIfPCMODE : MonoBehaviour
{
	public bool clicker;
	public virtual void Start ()
	{
		if (clicker && ScreenCalibrate.PCMode)
		{
			Vector3 _position = transform.position;
			_position.x = 1000;
			transform.position = _position;
		}
		else if (ScreenCalibrate.PCMode)
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}
