/*
 * Handles this object entering and leaving water and lava triggers. Each entry runs as a
 * coroutine: it places a pooled splash object at the trigger, plays one of five random clips and
 * sets shared static flags. The lava path also marks the player dead, counts the death in
 * PlayerPrefs and pans the camera. The static counters and flags are shared by every instance, and
 * every Start resets them. OnTriggerExit decrements the water count and clears the gravity flag
 * once no water overlap is left. Objects tagged charaCollide are ignored on both entry and exit.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WaterPhysics : MonoBehaviour {
	public GameObject bubbles;
	/// <summary>
	/// Counts water triggers currently overlapped, shared across all instances; a splash is shown
	/// only when it is at most 1 after the short delay.
	/// </summary>
	public static int waterCount;
	public static bool killGravity;
	public static bool killGravity2;
	public GameObject splash;
	public static int lavaCount;
	public GameObject lavaSplash;
	public GameObject lavaSpray;
	public GameObject lavaIns;
	public AudioClip splash1;
	public AudioClip splash2;
	public AudioClip splash3;
	public AudioClip splash4;
	public AudioClip splash5;
	public AudioClip splash6;
	public AudioClip splash7;
	public AudioClip splash8;
	public AudioClip splash9;
	public AudioClip splash10;
	public AudioClip burnSound;
	public AudioSource audioThing;
	public int audioer;
	/// <summary>
	/// Cycled by splashCounter through indices 0, 1 and 2, so the array needs at least three
	/// entries; lavaNew and lavaCounter follow the same rule.
	/// </summary>
	public Transform[] splashNew;
	public int splashCounter;
	public Transform[] lavaNew;
	public int lavaCounter;
	public Transform lavaSprayNew;
	
	void Start () {
		waterCount = 0;
		lavaCount = 0;
		killGravity = false;
		killGravity2 = false;
		audioThing = GetComponent<AudioSource>();
	}

	/// <summary>
	/// Returning IEnumerator makes Unity run this as a coroutine, so the waits below delay only
	/// this entry, not the frame.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider collision) {
		if (collision.gameObject.tag == "Water" && RockFall.charaKilled == false && this.gameObject.tag != "charaCollide" && MainScript.dead == false)
		{
			waterCount ++;
			Transform theirTrans = collision.gameObject.transform;
			// The count is read only after this pause; if two water triggers are entered within
			// it, both see 2 and neither shows a splash.
			yield return new WaitForSeconds (0.02f);
			if (waterCount <= 1) { 
				splashNew[splashCounter].position = new Vector3(theirTrans.position.x, theirTrans.position.y + 0.5f, theirTrans.position.z);
				splashNew[splashCounter].gameObject.SetActive(true);
				splashCounter++;
				if (splashCounter >= 3)
				{
					splashCounter = 0;
				}
				// Integer Random.Range excludes its upper bound, so audioer is 1 to 5 and each of
				// the five branches can play.
				audioer = Random.Range(1, 6);
				if (audioer == 1)
				{
					audioThing.PlayOneShot(splash1);
				}
				else if (audioer == 2)
				{
					audioThing.PlayOneShot(splash2);
				}
				else if (audioer == 3)
				{
					audioThing.PlayOneShot(splash3);
				}
				else if (audioer == 4)
				{
					audioThing.PlayOneShot(splash4);
				}
				else if (audioer == 5)
				{
					audioThing.PlayOneShot(splash5);
				}
			}
			// Set whether or not a splash was shown, and left true until OnTriggerExit brings
			// waterCount down to 0.
			killGravity = true;
			yield return new WaitForSeconds (0.5f);
			bubbles.SetActive(true);
		}
		
		// Path taken once the character is already killed: there is no counting, the splash always
		// shows, and afterwards the water object is pushed to z = 10.
		if (collision.gameObject.tag == "Water" && RockFall.charaKilled && this.gameObject.tag != "charaCollide") {
			Transform theirTrans3 = collision.gameObject.transform;
			yield return new WaitForSeconds (0.02f);
			audioer = Random.Range(1, 6);
			if (audioer == 1)
			{
				audioThing.PlayOneShot(splash1);
			}
			else if (audioer == 2)
			{
				audioThing.PlayOneShot(splash2);
			}
			else if (audioer == 3)
			{
				audioThing.PlayOneShot(splash3);
			}
			else if (audioer == 4)
			{
				audioThing.PlayOneShot(splash4);
			}
			else if (audioer == 5)
			{
				audioThing.PlayOneShot(splash5);
			}
			splashNew[splashCounter].position = new Vector3(theirTrans3.position.x, theirTrans3.position.y + 0.5f, theirTrans3.position.z);
			splashNew[splashCounter].gameObject.SetActive(true);
			splashCounter++;
			if (splashCounter >= 3)
			{
				splashCounter = 0;
			}
			yield return new WaitForSeconds (0.02f);
			Vector3 pos = collision.gameObject.transform.position;
			pos.z = 10;
			collision.gameObject.transform.position = pos;
		}

		// Lava marks the player dead and starts the shake before any wait, so both happen even
		// when the splash is skipped.
		if (collision.gameObject.tag == "Lava" && RockFall.charaKilled == false && this.gameObject.tag != "charaCollide")
		{
			lavaCount ++;
			MainScript.shakeAmount4 = 0.05f;
			MainScript.dead = true;
			Transform theirTrans2 = collision.gameObject.transform;
			yield return new WaitForSeconds (0.02f);
			// charaKilled is checked again because it may have changed during the 0.02 s wait.
			if (lavaCount <= 1 && RockFall.charaKilled == false) { 
				lavaNew[lavaCounter].position = new Vector3(theirTrans2.position.x, theirTrans2.position.y + 0.5f, theirTrans2.position.z);
				lavaNew[lavaCounter].gameObject.SetActive(true);
				lavaCounter++;
				if (lavaCounter >= 3)
				{
					lavaCounter = 0;
				}
				audioer = Random.Range(1, 6);
				if (audioer == 1)
				{
					audioThing.PlayOneShot(splash6);
				}
				else if (audioer == 2)
				{
					audioThing.PlayOneShot(splash7);
				}
				else if (audioer == 3)
				{
					audioThing.PlayOneShot(splash8);
				}
				else if (audioer == 4)
				{
					audioThing.PlayOneShot(splash9);
				}
				else if (audioer == 5)
				{
					audioThing.PlayOneShot(splash10);
				}
				killGravity2 = true;
				// This local refers to the same transform as lavaSprayNew, so the move and Destroy
				// below act on the spray object.
				Transform lavaIns = lavaSprayNew;
				lavaSprayNew.position = new Vector3(theirTrans2.position.x, theirTrans2.position.y + 0.5f, theirTrans2.position.z);
				lavaSprayNew.gameObject.SetActive(true);
				audioThing.PlayOneShot(burnSound, 0.75f);
				// GetInt returns 0 for a missing key, so the first lava death stores 1.
				PlayerPrefs.SetInt ("lavaDeath", PlayerPrefs.GetInt("lavaDeath")+1);
				MainScript.camTransform.gameObject.BroadcastMessage("PanCameraOut");
				// The spray stays 2.5 s, is moved to x = 30, and is destroyed 3.5 s later, 6 s
				// after the hit.
				yield return new WaitForSeconds (2.5f);
				Vector3 pos = lavaIns.transform.position;
				pos.x = 30;
				lavaIns.transform.position = pos;
				yield return new WaitForSeconds (3.5f);
				Destroy (lavaIns.gameObject);
			}
		}

		// Killed-character lava path; it reads lavaCount without incrementing it, and after 0.15 s
		// it pushes the lava object to z = 10.
		if (collision.gameObject.tag == "Lava" && RockFall.charaKilled && this.gameObject.tag != "charaCollide") {
			Transform theirTrans2 = collision.gameObject.transform;
			yield return new WaitForSeconds (0.02f);
			if (lavaCount <= 1) {
			lavaNew[lavaCounter].position = new Vector3(theirTrans2.position.x, theirTrans2.position.y + 0.5f, theirTrans2.position.z);
			lavaNew[lavaCounter].gameObject.SetActive(true);
			lavaCounter++;
			if (lavaCounter >= 3)
			{
				lavaCounter = 0;
			}
			audioer = Random.Range(1, 6);
			if (audioer == 1)
			{
				audioThing.PlayOneShot(splash6);
			}
			else if (audioer == 2)
			{
				audioThing.PlayOneShot(splash7);
			}
			else if (audioer == 3)
			{
				audioThing.PlayOneShot(splash8);
			}
			else if (audioer == 4)
			{
				audioThing.PlayOneShot(splash9);
			}
			else if (audioer == 5)
			{
				audioThing.PlayOneShot(splash10);
			}
			yield return new WaitForSeconds (0.15f);
			Vector3 pos = collision.gameObject.transform.position;
			pos.z = 10;
			collision.gameObject.transform.position = pos;
			}
		}
	}
	
	void OnTriggerExit(Collider collision) {
		// allDone2 also decrements the count, so leaving that trigger counts as leaving water.
		if (collision.gameObject.tag == "Water" || collision.gameObject.tag == "allDone2") {
			if (this.gameObject.tag != "charaCollide") {
				waterCount --;
				if (waterCount <= 0) {
					killGravity = false;
					bubbles.SetActive(false);
				}
			}
		}
	}
}
