/*
 * Renames the object to newName at start, then removes only this component, not the object.
 */
using System;
using UnityEngine;

[Serializable]
public class NameChange : MonoBehaviour
{
	public string newName;

	public NameChange()
	{
	}

	public virtual void Start()
	{
		gameObject.name = newName;
		Destroy(this);
	}

	public virtual void Main()
	{
	}
}
