/*
 * Keeps this object alive across scene loads, and leave destroys it one second after it is called.
 */
using System;
using UnityEngine;

[Serializable]
public class DontDestroy : MonoBehaviour
{
	public virtual void Start ()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	public virtual void leave ()
	{
		Destroy(gameObject, 1);
	}
	
	public virtual void Main ()
	{
	}
}
