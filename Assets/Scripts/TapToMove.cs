/*
 * Destroys this object unless the saved "PlayStyle" matches its role: 1 for whichOne 0 and 2 for
 * whichOne 1.
 */
using System;
using UnityEngine;

[Serializable]
public class TapToMove : MonoBehaviour
{
	public int whichOne;

	public void Start ()
	{
		if (whichOne == 0 && PlayerPrefs.GetInt("PlayStyle") != 1) {
			Destroy (gameObject);
		}
		if (whichOne == 1 && PlayerPrefs.GetInt("PlayStyle") != 2) {
			Destroy (gameObject);
		}
	}

	public void Main ()
	{
	}
}
