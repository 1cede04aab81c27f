/*
 * Runs a timed multiplayer sequence. Five seconds after start it asks this object's components to
 * find a match. Five seconds later it asks them to send a greeting. Each received package is
 * decoded as UTF-8 text and shown in an Android dialog.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;

[Serializable]
public class Multiplayer : MonoBehaviour
{
	public Multiplayer()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(5);
		gameObject.SendMessage("findMatch");
		yield return new WaitForSeconds(5);
		gameObject.SendMessage("SendHello");
	}

	public virtual void Update()
	{
	}

	public virtual void OnGCDataReceived(GP_RTM_Network_Package package)
	{
		UTF8Encoding utf = new UTF8Encoding();
		string val = utf.GetString(package.buffer);
		AndroidMessage.Create("Data Eeceived", "player data: " + val);
	}

	public virtual void Main()
	{
	}
}
