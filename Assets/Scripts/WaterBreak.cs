/*
 * Handles one water or lava block's triggers. Start stores the parent's local position, and
 * OnEnable restores it on each later enable; for water it also restores layer 16, the Water tag
 * and z 0, so a reused block starts fresh. Touching a pipe, or water in the case of lava, swaps
 * the block for a Cloner.regularCuber copy. A character in lava that is not topOne dies unless
 * WaterPhysics.waterCount is positive. Leaving a block breaks it once, guarded by the allDone and
 * allDone2 tags: lava detaches and is destroyed, while water spawns dummy, counts waterKilled and
 * hides after 1.5s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WaterBreak : MonoBehaviour
{

	public Transform waterBreak;
	public GameObject myGuy;
	public Transform parentTransform;
	public GameObject regularCube;
	public GameObject arcticCube;
	public bool isLava;
	public bool topOne;
	public Transform burning;
	public bool bottomOne;
	public AudioClip splash1;
	public AudioClip splash2;
	public AudioClip splash3;
	public AudioClip splash4;
	public AudioClip splash5;
	public AudioClip splash6;
	public AudioSource audioThing;
	public int audioer;
	public AudioClip burnSound;
	public GameObject dummy;
	public GameObject newIns2;
	public GameObject originalDaddy;
	public Vector3 originalPosition;
	public bool firstTime;

	public virtual void Start() => originalPosition = parentTransform.localPosition;

	public virtual void OnEnable()
	{
		// OnEnable runs before Start on the first enable, so that call has no stored position and
		// only sets firstTime.
		if(firstTime)
		{
		parentTransform.localPosition = originalPosition;
		}
		else
		{
			firstTime = true;
		}
		if(!isLava)
		{
		parentTransform.gameObject.layer = 16;
		parentTransform.gameObject.tag = "Water";
		waterBreak.gameObject.SetActive(false);
		Vector3 pos = parentTransform.position;
		pos.z = 0;
		parentTransform.position = pos;
		}
		else
		{
		}
	}

	public virtual IEnumerator OnTriggerEnter(Collider collision)
	{
		myGuy = collision.gameObject;
		if(collision.gameObject.tag == "Pipe")
		{
			// The replacement is placed at the block's position under the same parent, then the
			// block is deactivated.
			GameObject saverCube = (GameObject)Instantiate(Cloner.regularCuber, parentTransform.position, Quaternion.Euler(0, 0, 0));
			saverCube.transform.parent = parentTransform.parent.transform;
			parentTransform.gameObject.SetActive(false);
		}
		if(isLava)
		{
			if(collision.gameObject.tag == "Water")
			{
				GameObject saverCube2 = (GameObject)Instantiate(Cloner.regularCuber, parentTransform.position, Quaternion.Euler(0, 0, 0));
				saverCube2.transform.parent = parentTransform.parent.transform;
				parentTransform.gameObject.SetActive(false);
			}
			if(collision.gameObject.tag == "Chara" && topOne == false)
			{
				// Marks the character dead at once; after 0.15s it stays dead only if no water is
				// counted, otherwise dead is cleared.
				Transform theirTrans2 = MainScript.charaTransform;
				MainScript.dead = true;
				yield return new WaitForSeconds(.15f);
				if(WaterPhysics.waterCount <= 0)
				{
					MainScript.cam.SendMessage("flopDead");
					audioThing.PlayOneShot(burnSound);
					PlayerPrefs.SetInt("lavaDeath", PlayerPrefs.GetInt("lavaDeath") + 1);
					yield return new WaitForSeconds(.2f);
			// Shakes at 0.05 and places the burning effect on the character as its child; after
			// 0.55s it moves the effect to x 30 and stops the shake, then destroys the effect 4s
			// later.
			MainScript.shakeAmount4 = .05f;
			Transform lavaIns = burning;
			burning.position = new Vector3(theirTrans2.position.x, theirTrans2.position.y, theirTrans2.position.z);
			burning.gameObject.SetActive(true);
			lavaIns.transform.parent = MainScript.charaTransform;
			yield return new WaitForSeconds(.55f);
			Vector3 pos = lavaIns.transform.position;
			pos.x = 30;
			lavaIns.transform.position = pos;
			MainScript.shakeAmount4 = 0;
			yield return new WaitForSeconds(4f);
			Destroy(lavaIns.gameObject);
				}
				else
				{
					MainScript.dead = false;
				}
			}
		}		
	}

	public virtual IEnumerator OnTriggerExit(Collider collision)
	{
		if(!MainScript.noMoreMovement)
		{
		if(isLava)
		{
			if(topOne)
		{

		}
		else
		{
			// The allDone tag makes this run once per lava block; this object and the break effect
			// are detached from it before the delayed destroys.
			if(parentTransform.gameObject.tag != "allDone")
			{
			parentTransform.gameObject.tag = "allDone";
			parentTransform.gameObject.layer = 11;
			gameObject.transform.parent = null;
			waterBreak.parent = null;
			waterBreak.gameObject.SetActive(true);
			// Random.Range with ints excludes the maximum, so audioer is 1 or 2 and one of the
			// first two splashes plays.
			audioer = Random.Range(1, 3);
			if(audioer == 1)
			{
				audioThing.PlayOneShot(splash1);
			}
			else
			{
				if(audioer == 2)
				{
					audioThing.PlayOneShot(splash2);
				}

			}
			Vector3 pos = parentTransform.position;
			pos.z = 10;
			parentTransform.position = pos;
			Destroy(parentTransform.gameObject, 5.5f);
			Destroy(gameObject, 2);
			}
		}
		}
		else
		{
			// Water breaks when no water is counted or when anything other than the character
			// leaves. allDone2 is set before the 1.5s wait, so the second check does not fire
			// after the first, and nothing repeats until OnEnable restores the Water tag.
			if(parentTransform.gameObject.tag != "allDone2" && WaterPhysics.waterCount == 0)
			{
				parentTransform.gameObject.tag = "allDone2";
				parentTransform.gameObject.layer = 11;
				Instantiate(dummy, parentTransform.position, Quaternion.identity);
				audioer = Random.Range(1, 3);
				if(audioer == 1)
			{
				audioThing.PlayOneShot(splash1);
			}
			else
			{
				if(audioer == 2)
				{
					audioThing.PlayOneShot(splash2);
				}

			}
			Vector3 pos = parentTransform.position;
			pos.z = 10;
			parentTransform.position = pos;
			waterBreak.gameObject.SetActive(true);
			MainScript.waterKilled++;
			yield return new WaitForSeconds(1.5f);
			waterBreak.gameObject.SetActive(false);
			parentTransform.gameObject.SetActive(false);
			// Puts z back to 0 so a re-enabled block starts in place.
			pos = parentTransform.position;
			pos.z = 0;
			parentTransform.position = pos;
			}
			if(parentTransform.gameObject.tag != "allDone2" && collision.gameObject.tag != "Chara")
			{
				parentTransform.gameObject.tag = "allDone2";
				parentTransform.gameObject.layer = 11;
				Instantiate(dummy, parentTransform.position, Quaternion.identity);
				audioer = Random.Range(1, 3);
				if(audioer == 1)
			{
				audioThing.PlayOneShot(splash1);
			}
			else
			{
				if(audioer == 2)
				{
					audioThing.PlayOneShot(splash2);
				}

			}
				MainScript.waterKilled++;
				Vector3 pos = parentTransform.position;
				pos.z = 10;
				parentTransform.position = pos;
				waterBreak.gameObject.SetActive(true);
				yield return new WaitForSeconds(1.5f);
				waterBreak.gameObject.SetActive(false);
				parentTransform.gameObject.SetActive(false);
				pos = parentTransform.position;
				pos.z = 0;
				parentTransform.position = pos;
			}
		}
		}
		else
		{
		}
	}
		

	/// <summary>
	/// Only top or bottom blocks replace themselves with a regular cube on goAway.
	/// </summary>
	public virtual void goAway()
	{
		if(topOne || bottomOne)
		{
		GameObject saverCube = (GameObject)Instantiate(Cloner.regularCuber, parentTransform.position, Quaternion.Euler(0, 0, 0));
		saverCube.transform.parent = parentTransform.parent.transform;
		parentTransform.gameObject.SetActive(false);
		}
		else
		{
		}
	}

		public virtual void Main() {}
	}
