/*
 * Loads the saved coin total into currentCoins and writes it to the first five text meshes.
 * countCoins lowers only the shown value and never the saved one.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class CoinMinus : MonoBehaviour
{
	public AudioClip coin;
	public AudioSource myAudio;
	public TextMesh[] textCoins;
	public int currentCoins;
	public virtual void Start ()
	{
		checker();
	}
	
	public virtual void checker ()
	{
		currentCoins = PlayerPrefs.GetInt("coins");
		for (int i = 0; i < 5; i += 1)
		{
			textCoins[i].text = currentCoins.ToString("f0");
		}
	}
	
	public virtual IEnumerator countCoins ()
	{
		int count = 0;
		while (count < 25)
		{
			// 25 steps of 6 take 150 off the shown total, with one step per 0.02 s wait.
			currentCoins -= 6;
			myAudio.PlayOneShot(coin);
			for (int i = 0; i < 5; i += 1)
			{
				textCoins[i].text = currentCoins.ToString("f0");
			}
			yield return new WaitForSeconds(0.02f);
			count++;
		}
	}
	
	public virtual void Main ()
	{
	}
}
