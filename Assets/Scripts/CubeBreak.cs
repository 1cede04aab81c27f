/*
 * Breaks the parent block on contact: its z is pushed to 10 while a debris object shows, then the
 * parent is deactivated and put back at z 0 for reuse. OnEnable hides the debris and resets the
 * parent's z to 0 each time it is enabled, in local space when starsAndCoinsRow is set and in
 * world space otherwise.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class CubeBreak : MonoBehaviour
{
	public Transform myTransform;
	public GameObject myParent;
	public GameObject littleCubes;
	public AudioClip sound1;
	public AudioClip sound2;
	public AudioClip sound3;
	public AudioClip sound4;
	public AudioSource audioThing;
	public int audioer;
	public bool starsAndCoinsRow;
	public virtual void Start ()
	{
		myParent = transform.parent.gameObject;
		myTransform = myParent.transform;
	}
	
	public virtual void OnEnable ()
	{
		littleCubes.SetActive(false);
		if (myTransform == null)
		{
			// OnEnable can run before Start, so the parent transform is fetched here if Start has
			// not set it yet.
			myTransform = transform.parent.gameObject.transform;
		}
		if (starsAndCoinsRow)
		{
			Vector3 _localPosition = myTransform.localPosition;
			_localPosition.z = 0;
			myTransform.localPosition = _localPosition;
		}
		else
		{
			Vector3 _position = myTransform.position;
			_position.z = 0;
			myTransform.position = _position;
		}
	}
	
	public virtual IEnumerator OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.tag == "Chara" && !MainScript.dead)
		{
			yield return new WaitForSeconds(0.05f);
			// Integer Random.Range excludes its maximum, so audioer is 1 to 4 and one of the four
			// clips always plays.
			audioer = Random.Range(1, 5);
			if (audioer == 1)
			{
				audioThing.PlayOneShot(sound1);
			}
			else if (audioer == 2)
			{
				audioThing.PlayOneShot(sound2);
			}
			else if (audioer == 3)
			{
				audioThing.PlayOneShot(sound3);
			}
			else if (audioer == 4)
			{
				audioThing.PlayOneShot(sound4);
			}
			Vector3 _position = myTransform.position;
			_position.z = 10;
			myTransform.position = _position;
			littleCubes.SetActive(true);
			MainScript.brokenCuber++;
			yield return new WaitForSeconds(1.3f);
			littleCubes.SetActive(false);
			myTransform.gameObject.SetActive(false);
			_position = myTransform.position;
			_position.z = 0;
			myTransform.position = _position;
		}
	}
	
	public virtual void Main ()
	{
	}
}
