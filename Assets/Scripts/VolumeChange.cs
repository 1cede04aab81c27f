/*
 * Controls one music AudioSource. When ScreenSet2 is 3, Start applies the bgm preference and can
 * keep the object across scene loads. The coroutines fade the volume in small steps, and the
 * level-load handler fades out or destroys the kept copy. Loading level 2 sets destroyTrophyMusic,
 * which makes the next kept instance destroy itself in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class VolumeChange : MonoBehaviour
{

	public AudioSource haha;
	public bool saver;
	public bool option;
	public bool option2;

	public virtual void Start()
	{
		if(PlayerPrefs.GetInt("ScreenSet2") == 3)
		{
		// With bgm 0 and option unset the music is only muted; otherwise bgm decides whether the
		// object stays active.
		if(PlayerPrefs.GetInt("bgm") == 0 && !option)
		{
			haha.volume = 0;
		}
		else
		{
			if(PlayerPrefs.GetInt("bgm") == 1)
			{
				gameObject.SetActive(true);
			}
			else
			{
				gameObject.SetActive(false);
			}
		}
		if(PlayerPrefs.GetInt("bgm") == 0 && option && option2)
		{
			Destroy(gameObject);
		}
		if(saver)
			{
				if(PlayerPrefs.GetInt("destroyTrophyMusic") == 1)
				{
					PlayerPrefs.SetInt("destroyTrophyMusic", 0);
					Destroy(transform.gameObject);
				}
				else
				{
					DontDestroyOnLoad(transform.gameObject);
				}
			}
		haha.Play();
		}
		else
		{
			haha.Play();
		}
	}

	/// <summary>
	/// Drops volume by 0.25 in 25 steps of 0.01, only when above 0.1; lower2 drops 0.825 in 55
	/// steps of 0.015.
	/// </summary>
	public virtual IEnumerator lower()
	{
		if(haha.volume > .1f)
		{
			int x = 0;
			while(x < 25)
			{
				haha.volume = haha.volume - .01f;
				yield return new WaitForSeconds(.002f);
				x++;
			}
		}
	}

	public virtual IEnumerator lower2()
	{
		if(haha.volume > .1f)
		{
			int x = 0;
			while(x < 55)
			{
				haha.volume = haha.volume - .015f;
				yield return new WaitForSeconds(.002f);
				x++;
			}
		}
	}

	public virtual IEnumerator normal()
	{
		// Raises volume by 0.25 in 25 steps, only from below 0.1 and with bgm set to 1.
		if(haha.volume < .1f && PlayerPrefs.GetInt("bgm") == 1)
		{
			int z = 0;
			while(z < 25)
			{
				haha.volume = haha.volume + .01f;
				yield return new WaitForSeconds(.002f);
				z++;
			}
		}
	}

	public virtual void normal2()
	{
		if(PlayerPrefs.GetInt("bgm") == 1)
	{
		haha.volume = .25f;
	}
	}

	public virtual IEnumerator OnLevelWasLoaded(int level)
	{
		if(level == 1 && saver)
		{
			int x = 0;
			while(x < 55)
			{
				haha.volume = haha.volume - .015f;
				yield return new WaitForSeconds(.002f);
				x++;
			}
			Destroy(transform.gameObject);
		}
		if(level == 5 && saver)
		{
			Destroy(transform.gameObject);
		}
		if(level == 2 && saver)
		{
			PlayerPrefs.SetInt("destroyTrophyMusic", 1);
		}
	}

		public virtual void Main() {}
	}
