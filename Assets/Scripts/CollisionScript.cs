/*
 * A trigger sensor that stores what it last entered in one of MainScript's four shared static
 * slots, picked by whichOne: 1 right, 2 left, 3 up, 4 down. Objects tagged Water or Pipe set the
 * slot to null. Exit is not handled, so a slot keeps its object after that object leaves, and
 * other whichOne values do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class CollisionScript : MonoBehaviour
{
	public int whichOne;
	public virtual void OnTriggerEnter (Collider collision)
	{
		if (whichOne == 1)
		{
			if (collision.gameObject.tag == "Water" || collision.gameObject.tag == "Pipe")
			{
				MainScript.rightBlock = null;
			}
			else
			{
				MainScript.rightBlock = collision.gameObject;
			}
		}
		if (whichOne == 2)
		{
			if (collision.gameObject.tag == "Water" || collision.gameObject.tag == "Pipe")
			{
				MainScript.leftBlock = null;
			}
			else
			{
				MainScript.leftBlock = collision.gameObject;
			}
		}
		if (whichOne == 3)
		{
			if (collision.gameObject.tag == "Water" || collision.gameObject.tag == "Pipe")
			{
				MainScript.upBlock = null;
			}
			else
			{
				MainScript.upBlock = collision.gameObject;
			}
		}
		if (whichOne == 4)
		{
			if (collision.gameObject.tag == "Water" || collision.gameObject.tag == "Pipe")
			{
				MainScript.downBlock = null;
			}
			else
			{
				MainScript.downBlock = collision.gameObject;
			}
		}
	}
	
	public virtual void Main ()
	{
	}
}
