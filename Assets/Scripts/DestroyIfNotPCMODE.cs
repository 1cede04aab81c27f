/*
 * Waits 0.2 seconds, then reads ScreenCalibrate.PCMode and destroys this object unless it is set.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DestroyIfNotPCMODE : MonoBehaviour
{
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(0.2f);
		if (!ScreenCalibrate.PCMode)
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}
