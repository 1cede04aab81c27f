/*
 * Destroys this object's parent, not itself, when it enters anything tagged Pipe. A parent is
 * required.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyPipe : MonoBehaviour
{
	public virtual void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.tag == "Pipe")
		{
			Destroy(gameObject.transform.parent.gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}
