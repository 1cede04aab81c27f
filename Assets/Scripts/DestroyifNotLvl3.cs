/*
 * Deactivates this object in Start when the saved currentLevel is below 3. A missing key reads as
 * 0, which also hides it.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyifNotLvl3 : MonoBehaviour
{
	public virtual void Start ()
	{
		if (PlayerPrefs.GetInt("currentLevel") < 3)
		{
			gameObject.SetActive(false);
		}
	}
	
	public virtual void Main ()
	{
	}
}
