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
			int x = 1000;
			Vector3 _position = transform.position;
			float _x;
			_position.x = _x = x;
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
