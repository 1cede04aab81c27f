/*
 * Start renames the parent to namer. The two turnOn methods show extra objects and broadcast
 * silver or golden down this object's hierarchy, unless the parent is named CHARA MODEL or stopIT
 * is set. turnOnFancy2 also hides this object's own renderer.
 */
using System;
using UnityEngine;

[Serializable]
public class FancyOn : MonoBehaviour
{
	public GameObject fancyStuff;
	public GameObject fancyStuff2;
	public string namer;
	public bool stopIT;
	public virtual void Start ()
	{
		if (gameObject.transform.parent.gameObject.name != "CHARA MODEL" && !stopIT)
		{
			gameObject.transform.parent.gameObject.name = namer;
		}
	}
	
	public virtual void turnOnFancy ()
	{
		fancyStuff.SetActive(true);
		if (transform.parent.name != "CHARA MODEL" && !stopIT)
		{
			gameObject.BroadcastMessage("silver");
		}
	}
	
	public virtual void turnOnFancy2 ()
	{
		fancyStuff.SetActive(true);
		if (fancyStuff2 != null)
		{
			fancyStuff2.SetActive(true);
		}
		if (transform.parent.name != "CHARA MODEL" && !stopIT)
		{
			gameObject.BroadcastMessage("golden");
		}
		GetComponent<Renderer>().enabled = false;
	}
	
	public virtual void Main ()
	{
	}
}
