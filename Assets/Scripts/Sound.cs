/*
 * Plays one of five clips at random and then repeats after a random pause. PlayRandomClip starts
 * WaitRandomDelay, which calls three, which calls PlayRandomClip again, so the loop runs until the
 * component is disabled or destroyed.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Sound : MonoBehaviour
{
	public AudioSource myAudio;
	public AudioClip sound1;
	public AudioClip sound2;
	public AudioClip sound3;
	public AudioClip sound4;
	public AudioClip sound5;

	public void Start ()
	{
		PlayRandomClip();
	}
	
	public void PlayRandomClip ()
	{
		// The integer overload excludes the upper bound, so the result is 1 to 5.
		int whichClip = UnityEngine.Random.Range(1, 6);
		if (whichClip == 1)
		{
			myAudio.PlayOneShot(sound1);
		}
		else if (whichClip == 2)
		{
			myAudio.PlayOneShot(sound2);
		}
		else if (whichClip == 3)
		{
			myAudio.PlayOneShot(sound3);
		}
		else if (whichClip == 4)
		{
			myAudio.PlayOneShot(sound4);
		}
		else if (whichClip == 5)
		{
			myAudio.PlayOneShot(sound5);
		}
		StartCoroutine (WaitRandomDelay());
	}

	public IEnumerator WaitRandomDelay()
	{
		// The float overload gives a pause of 0.1 to 1.25 seconds.
		yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 1.25f));
		three ();
	}

	public void three()
	{
		PlayRandomClip ();
	}

	public void Main ()
	{
	}
}
