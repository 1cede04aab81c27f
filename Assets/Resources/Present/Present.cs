/*
 * Runs a gift-opening reveal that picks a random character whose unlock flag is still 0, bounces,
 * spins and shakes a wrapped box, then opens it to show that character. Start fades out the
 * background music, if an object named "BGM" exists, and draws random indices until it finds a
 * locked character, then launches stuff. stuff drives the timed sequence and starts rotater and
 * crazyMover alongside it; when doIt is set it also saves the unlock, selects the character and
 * takes 150 coins. Update watches flags that the coroutines set: it fades the music out and back,
 * raises a second audio source once shakeAmount is positive, and loads the farm scene on a click
 * once readyToGo is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Present : MonoBehaviour
{
	/// <summary>
	/// Scales most tween lengths and waits in rotater and stuff; with a value of 4, each rotater
	/// leg takes 2.75 * 4 / 4 = 2.75 seconds.
	/// </summary>
	public float multiplier;
	/// <summary>
	/// crazyMover squashes the scale of this object, while stuff moves and scales gameObject
	/// itself.
	/// </summary>
	public Transform myTransform;
	
	public Transform myTransform2;
	/// <summary>
	/// Filled from myTransform2's local position when stuff begins its bounce.
	/// </summary>
	public Vector3 myOriginalTransform2;
	
	/// <summary>
	/// stuff sets this to 550; while slower is true, Update takes 3.5 off each frame until it is no
	/// longer positive. 157 frames leave 0.5, and one more step ends it at -3.
	/// </summary>
	public float amount;
	/// <summary>
	/// Used here only as a trigger: once stuff makes it positive, Update raises myAudio2 toward
	/// 0.6.
	/// </summary>
	public float shakeAmount;
	public bool slower;
	public GameObject top;
	public GameObject confetti;
	public GameObject whiteOut;
	public GameObject congrats;
	public GameObject spotlighter;
	public GameObject spotlighter2;
	public GameObject present;
	public GameObject lights;
	public GameObject chara;
	public TypogenicText unlockText;
	
	public AudioClip drumroll;
	public AudioSource audioer;
	/// <summary>
	/// Set when Start has picked a character, which ends its search loop.
	/// </summary>
	public bool chooser = false;
	/// <summary>
	/// The chosen character object; its name goes into the unlock text.
	/// </summary>
	public GameObject whichChara;
	
	/// <summary>
	/// Each charaN pairs with whichOne == N and with the "Animal" value N that stuff saves.
	/// </summary>
	public GameObject chara0;
	public GameObject chara1;
	public GameObject chara2;
	public GameObject chara3;
	public GameObject chara4;
	public GameObject chara5;
	public GameObject chara6;
	public GameObject chara7;
	public GameObject chara8;
	public GameObject chara9;
	public GameObject clouds;
	/// <summary>
	/// Set at the end of stuff; from then on a mouse release in Update loads the farm scene.
	/// </summary>
	public bool readyToGo = false;
	
	public GameObject backerboard;
	public GameObject backerboard2;
	
	/// <summary>
	/// Gates the PlayerPrefs writes in stuff; when false the reveal still plays but nothing is
	/// saved.
	/// </summary>
	public bool doIt;
	/// <summary>
	/// Ambient light colour applied at the moment the box opens.
	/// </summary>
	public Color secondColor;
	
	/// <summary>
	/// Caps the search at 250 draws; if every character is already unlocked, or no locked one is
	/// drawn in time, Start ends without a pick and stuff never runs.
	/// </summary>
	public int counter = 0;
	
	public GameObject BGM;
	public AudioSource myAudio;
	public AudioSource myAudio2;
	
	public bool volumeShutup = false;
	public bool volumeReturn = false;
	/// <summary>
	/// BGM volume captured before the fade-out, used as the target when the music fades back in.
	/// </summary>
	public float originalVolume;
	
	/// <summary>
	/// Index 0 to 9 drawn in Start; stuff reads it again to choose which flag to write.
	/// </summary>
	public int whichOne;
		
		/// <summary>
		/// Both fades in Update depend on myAudio being set here. volumeShutup and volumeReturn
		/// only become true when BGM was found, and those flags are checked before myAudio is read.
		/// </summary>
		IEnumerator Start () {
		
		BGM = GameObject.Find("BGM");
		
		if (BGM != null)
		{
			myAudio = BGM.GetComponent<AudioSource>();
			originalVolume = myAudio.volume;
			volumeShutup = true;
		}
	
		// A draw that hits an unlocked character loops again without yielding, so the search runs
		// within a single frame until it finds a locked one or reaches the cap.
		while (chooser == false && counter < 250)
		{
			// The integer overload excludes the upper bound, so whichOne is 0 to 9 and always
			// matches one branch below.
			whichOne = Random.Range(0,10);
			counter += 1;
			
			if (whichOne == 0)
			{
				if (PlayerPrefs.GetInt("goatUnlocked") == 0)
				{
					chara0.SetActive(true);
					whichChara = chara0;
					chooser = true;
					// The half-second wait and the start of stuff happen inside the branch;
					// because chooser is already true, the loop exits when control returns here.
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(stuff());
				}
			}
			else if (whichOne == 1)
			{
				if (PlayerPrefs.GetInt("cowUnlocked") == 0)
				{
					chara1.SetActive(true);
					whichChara = chara1;
					chooser = true;
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(stuff());
				}
			}
			else if (whichOne == 2)
			{
				if (PlayerPrefs.GetInt("pigUnlocked") == 0)
				{
					chara2.SetActive(true);
					whichChara = chara2;
					chooser = true;
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(stuff());
				}
			}
			else if (whichOne == 3)
			{
				if (PlayerPrefs.GetInt("narwhalUnlocked") == 0)
				{
					chara3.SetActive(true);
					whichChara = chara3;
					chooser = true;
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(stuff());
				}
			}
			else if (whichOne == 4)
			{
				if (PlayerPrefs.GetInt("penguinUnlocked") == 0)
				{
					chara4.SetActive(true);
					whichChara = chara4;
					chooser = true;
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(stuff());
				}
			}
			else if (whichOne == 5)
			{
				if (PlayerPrefs.GetInt("sheepUnlocked") == 0)
				{
					chara5.SetActive(true);
					whichChara = chara5;
					chooser = true;
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(stuff());
				}
			}
			else if (whichOne == 6)
			{
				if (PlayerPrefs.GetInt("polarBearUnlocked") == 0)
				{
					chara6.SetActive(true);
					whichChara = chara6;
					chooser = true;
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(stuff());
				}
			}
			else if (whichOne == 7)
			{
				if (PlayerPrefs.GetInt("snakeUnlocked") == 0)
				{
					chara7.SetActive(true);
					whichChara = chara7;
					chooser = true;
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(stuff());
				}
			}
			else if (whichOne == 8)
			{
				if (PlayerPrefs.GetInt("horseUnlocked") == 0)
				{
					chara8.SetActive(true);
					whichChara = chara8;
					chooser = true;
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(stuff());
				}
			}
			else if (whichOne == 9)
			{
				if (PlayerPrefs.GetInt("chickenUnlocked") == 0)
				{
					chara9.SetActive(true);
					whichChara = chara9;
					chooser = true;
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(stuff());
				}
			}
		}

	}
	
	/// <summary>
	/// Four spin legs, each 2.75 * multiplier / 4 seconds long, so the whole spin takes 2.75 *
	/// multiplier seconds. Each target is the current Y angle plus 1080, then 810, then 540
	/// degrees, read when that leg starts. The last leg eases back to 0.
	/// </summary>
	IEnumerator rotater()
	{
		LeanTween.rotateY(gameObject, gameObject.transform.eulerAngles.y + 1080, 2.75f * multiplier/4);
		yield return new WaitForSeconds(2.75f * multiplier/4);
		LeanTween.rotateY(gameObject, gameObject.transform.eulerAngles.y + 810, 2.75f * multiplier/4);
		yield return new WaitForSeconds(2.75f * multiplier/4);
		LeanTween.rotateY(gameObject, gameObject.transform.eulerAngles.y + 540, 2.75f * multiplier/4);
		yield return new WaitForSeconds(2.75f * multiplier/4);
		LeanTween.rotateY(gameObject, 0, 2.75f * multiplier/4).setEase(LeanTweenType.easeOutQuad);
		}
	
	/// <summary>
	/// Drives the reveal on a fixed timeline: spotlight, drumroll, a bounce sequence, a shake, the
	/// lid coming off, saving the unlock, then a white flash that swaps in the celebration objects.
	/// </summary>
	IEnumerator stuff()
	{
	
		yield return new WaitForSeconds(1);
		
		spotlighter.SetActive(true);
		backerboard2.SetActive(false);
		
		
		yield return new WaitForSeconds(1);
		
		audioer.PlayOneShot(drumroll);
		
		amount = 550;
		
		
		// The spin runs alongside the bounce below instead of before it.
		StartCoroutine(rotater());
		
	
		myOriginalTransform2 = myTransform2.transform.localPosition;
		
		
		// The drop to y 2.7 takes 0.6 * multiplier seconds, but the wait is only 0.55 *
		// multiplier. The cloud puff and squash therefore start just before the box lands.
		LeanTween.move(gameObject, new Vector3(gameObject.transform.position.x, 2.7f, gameObject.transform.position.z), 0.6f * multiplier).setEase(LeanTweenType.easeInQuad);
		yield return new WaitForSeconds(0.55f * multiplier);
		// The cloud puff spawns 0.6 units below the box, turned 90 degrees on X.
		Instantiate(clouds, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.6f, gameObject.transform.position.z), Quaternion.Euler(90,0,0));
		LeanTween.scale(gameObject, new Vector3(1.25f, 0.5f, 1.25f), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.1f * multiplier);
		// Squash wide and flat, then stretch tall and narrow. The shorter 0.075 wait lets the rise
		// to 4.16 begin while the stretch is still playing.
		LeanTween.scale(gameObject, new Vector3(0.875f, 1.25f, 0.875f), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.075f * multiplier);
		LeanTween.move(gameObject, new Vector3(gameObject.transform.position.x, 4.16f, gameObject.transform.position.z), 0.3f * multiplier).setEase(LeanTweenType.easeOutQuad);
		
		// Settles through 1.1/0.9, then 0.98/1.02, to unit scale while the box rises.
		LeanTween.scale(gameObject, new Vector3(1.1f, 0.9f, 1.1f), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.1f * multiplier);
		LeanTween.scale(gameObject, new Vector3(0.98f, 1.02f, 0.98f), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.1f * multiplier);
		LeanTween.scale(gameObject, new Vector3(1, 1, 1), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.1f * multiplier);
		
		
		// Second, smaller bounce: drop to 2.7, puff and squash, rise only to 3.1, then a third
		// drop to 2.7 with a last wobble.
		LeanTween.move(gameObject, new Vector3(gameObject.transform.position.x, 2.7f, gameObject.transform.position.z), 0.3f * multiplier).setEase(LeanTweenType.easeInQuad);
		yield return new WaitForSeconds(0.25f * multiplier);
		Instantiate(clouds, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.6f, gameObject.transform.position.z), Quaternion.Euler(90,0,0));
		LeanTween.scale(gameObject, new Vector3(1.15f, 0.7f, 1.15f), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.1f * multiplier);
		LeanTween.scale(gameObject, new Vector3(0.9f, 1.15f, 0.9f), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.075f * multiplier);
		LeanTween.move(gameObject, new Vector3(gameObject.transform.position.x, 3.1f, gameObject.transform.position.z), 0.15f * multiplier).setEase(LeanTweenType.easeOutQuad);
		
		LeanTween.scale(gameObject, new Vector3(1.03f, 0.94f, 1.03f), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.05f * multiplier);
		LeanTween.scale(gameObject, new Vector3(0.99f, 1.01f, 0.99f), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.05f * multiplier);
		LeanTween.scale(gameObject, new Vector3(1, 1, 1), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.05f * multiplier);
		LeanTween.move(gameObject, new Vector3(gameObject.transform.position.x, 2.7f, gameObject.transform.position.z), 0.15f * multiplier).setEase(LeanTweenType.easeInQuad);
		yield return new WaitForSeconds(0.1f * multiplier);
		LeanTween.scale(gameObject, new Vector3(1.05f, 0.9f, 1.05f), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.1f * multiplier);
		LeanTween.scale(gameObject, new Vector3(0.95f, 1.07f, 0.95f), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.1f * multiplier);
		LeanTween.scale(gameObject, new Vector3(1, 1, 1), 0.1f * multiplier).setEase(LeanTweenType.easeInOutQuad);
		
		// Started without waiting; the fixed 2.7-second wait below is not scaled by multiplier, so
		// the shake and that wait overlap.
		StartCoroutine(crazyMover());
		
		yield return new WaitForSeconds(2.7f);
		
		// The lid tilts, then slides sideways off the box.
		LeanTween.rotateLocal(top, new Vector3(0,35,90), 0.3f).setEase(LeanTweenType.easeInQuad);
		yield return new WaitForSeconds(0.05f);
		LeanTween.moveLocal(top, new Vector3(-1.18f,-0.08f,0.25f), 0.2f);
		yield return new WaitForSeconds(0.2f);
		
		if (doIt == true)
		{
		
		print ("JK");
		// The total is incremented before the per-character check below.
		PlayerPrefs.SetInt("TotalUnlocked", PlayerPrefs.GetInt("TotalUnlocked") + 1);
		
		
		unlockText.Text = "You unlocked " + whichChara.name + "!";
		
		// For the drawn index, the flag is set to 1, "Animal" is set to the same index, and 150
		// coins are taken. The flag is checked for 0 again first, so an index whose flag is
		// already 1 writes nothing here.
		if (whichOne == 0)
		{
			if (PlayerPrefs.GetInt("goatUnlocked") == 0)
			{
				PlayerPrefs.SetInt("goatUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 0);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
			}
		}
		else if (whichOne == 1)
		{
			if (PlayerPrefs.GetInt("cowUnlocked") == 0)
			{
				PlayerPrefs.SetInt("cowUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 1);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
			}
		}
		else if (whichOne == 2)
		{
			if (PlayerPrefs.GetInt("pigUnlocked") == 0)
			{
				PlayerPrefs.SetInt("pigUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 2);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
			}
		}
		else if (whichOne == 3)
		{
			if (PlayerPrefs.GetInt("narwhalUnlocked") == 0)
			{
				PlayerPrefs.SetInt("narwhalUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 3);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
			}
		}
		else if (whichOne == 4)
		{
			if (PlayerPrefs.GetInt("penguinUnlocked") == 0)
			{
				PlayerPrefs.SetInt("penguinUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 4);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
			}
		}
		else if (whichOne == 5)
		{
			if (PlayerPrefs.GetInt("sheepUnlocked") == 0)
			{
				PlayerPrefs.SetInt("sheepUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 5);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
			}
		}
		else if (whichOne == 6)
		{
			if (PlayerPrefs.GetInt("polarBearUnlocked") == 0)
			{
				PlayerPrefs.SetInt("polarBearUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 6);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
			}
		}
		else if (whichOne == 7)
		{
			if (PlayerPrefs.GetInt("snakeUnlocked") == 0)
			{
				PlayerPrefs.SetInt("snakeUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 7);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
			}
		}
		else if (whichOne == 8)
		{
			if (PlayerPrefs.GetInt("horseUnlocked") == 0)
			{
				PlayerPrefs.SetInt("horseUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 8);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
			}
		}
		else if (whichOne == 9)
		{
			if (PlayerPrefs.GetInt("chickenUnlocked") == 0)
			{
				PlayerPrefs.SetInt("chickenUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 9);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 150);
			}
		}
	
		}
		
		
		
		// Any positive value makes Update start raising myAudio2's volume.
		shakeAmount = 0.001f;
		
		// Fades whiteOut to opaque for 0.1 seconds so the objects can be swapped behind it, then
		// fades it back out after the swap.
		LeanTween.alpha(whiteOut, 1, 0.1f);
		yield return new WaitForSeconds(0.1f);
		
		
		confetti.SetActive(true);
		congrats.SetActive(true);
		lights.SetActive(true);
		chara.SetActive(true);
		spotlighter.SetActive(false);
		backerboard.SetActive(false);
		RenderSettings.ambientLight = secondColor;
		
		lights.SetActive(true);
		
		present.SetActive(false);
		
		
		LeanTween.alpha(whiteOut, 0, 0.1f);
		
		
		// Only when BGM exists, because Update reads myAudio while volumeReturn is true.
		if (BGM != null)
		volumeReturn = true; // Music comes back after unlocking.
		
		yield return new WaitForSeconds(1);
		
		readyToGo = true;

	}
	
	/// <summary>
	/// Fifteen passes, each squashing myTransform on random axes and restoring it. Each pass grows
	/// faster and deeper: the squash starts at 0.9 and drops by 0.05 while above 0.5, and the tween
	/// time starts at 0.1 and drops by 0.005 while above 0.05.
	/// </summary>
	IEnumerator crazyMover()
	{
		float timerAmount = 0.1f;
		float waiter = 0.2f;
		float scaleAmount = 0.9f;
		
		for (int x = 0; x < 15; x++)
		{
			// The integer overload gives 1 to 7, so every pass takes exactly one branch.
			int randomnesser = Random.Range(1,8);
			
			if (randomnesser == 1) // Left and Right
			{
				LeanTween.scale(myTransform.gameObject, new Vector3(0.5f, 1, 1), timerAmount).setEase(LeanTweenType.easeOutQuad);
				yield return new WaitForSeconds(timerAmount);
				LeanTween.scale(myTransform.gameObject, new Vector3(1, 1, 1), timerAmount).setEase(LeanTweenType.easeInQuad);
				yield return new WaitForSeconds(timerAmount);
			}
			
			else if (randomnesser == 2) // Top and Bottom
			{
				LeanTween.scale(myTransform.gameObject, new Vector3(1, scaleAmount, 1), timerAmount).setEase(LeanTweenType.easeOutQuad);
				yield return new WaitForSeconds(timerAmount);
				LeanTween.scale(myTransform.gameObject, new Vector3(1, 1, 1), timerAmount).setEase(LeanTweenType.easeInQuad);
				yield return new WaitForSeconds(timerAmount);
			}
			
			else if (randomnesser == 3) // Front and Back
			{
				LeanTween.scale(myTransform.gameObject, new Vector3(1, 1, scaleAmount), timerAmount).setEase(LeanTweenType.easeOutQuad);
				yield return new WaitForSeconds(timerAmount);
				LeanTween.scale(myTransform.gameObject, new Vector3(1, 1, 1), timerAmount).setEase(LeanTweenType.easeInQuad);
				yield return new WaitForSeconds(timerAmount);
			}
			
			else if (randomnesser == 4) // + Top, Bottom
			{
				LeanTween.scale(myTransform.gameObject, new Vector3(1, scaleAmount, scaleAmount), timerAmount).setEase(LeanTweenType.easeOutQuad);
				yield return new WaitForSeconds(timerAmount);
				LeanTween.scale(myTransform.gameObject, new Vector3(1, 1, 1), timerAmount).setEase(LeanTweenType.easeInQuad);
				yield return new WaitForSeconds(timerAmount);
			}
			
			else if (randomnesser == 5) // + Left, Right
			{
				LeanTween.scale(myTransform.gameObject, new Vector3(scaleAmount, 1, scaleAmount), timerAmount).setEase(LeanTweenType.easeOutQuad);
				yield return new WaitForSeconds(timerAmount);
				LeanTween.scale(myTransform.gameObject, new Vector3(1, 1, 1), timerAmount).setEase(LeanTweenType.easeInQuad);
				yield return new WaitForSeconds(timerAmount);
			}
			
			else if (randomnesser == 6)
			{
				LeanTween.scale(myTransform.gameObject, new Vector3(scaleAmount, scaleAmount, 1), timerAmount).setEase(LeanTweenType.easeOutQuad);
				yield return new WaitForSeconds(timerAmount);
				LeanTween.scale(myTransform.gameObject, new Vector3(1, 1, 1), timerAmount).setEase(LeanTweenType.easeInQuad);
				yield return new WaitForSeconds(timerAmount);
			}
			
			else if (randomnesser == 7) // All
			{
				LeanTween.scale(myTransform.gameObject, new Vector3(scaleAmount, scaleAmount, scaleAmount), timerAmount).setEase(LeanTweenType.easeOutQuad);
				yield return new WaitForSeconds(timerAmount);
				LeanTween.scale(myTransform.gameObject, new Vector3(1, 1, 1), timerAmount).setEase(LeanTweenType.easeInQuad);
				yield return new WaitForSeconds(timerAmount);
			}
			
			// The pause between passes starts at 0.2 seconds and drops by 0.1 while it is still
			// positive.
			if (waiter > 0)
			{
				yield return new WaitForSeconds(waiter);
				waiter -= 0.1f;
			}
			if (scaleAmount > 0.5f)
			{
				scaleAmount -= 0.05f;
			}
			if (timerAmount > 0.05f)
			{
				timerAmount -= 0.005f;
			}
			
		}
	
	}
	
	
	void Update() {
	
		
		// The music fades out at 0.25 per second, so a volume of 1 reaches 0 in about 4 seconds.
		// If both flags are set in the same frame, the net change is +0.25 per second.
		if (volumeShutup == true && myAudio.volume > 0)
		{
			myAudio.volume = myAudio.volume - (Time.deltaTime / 4);
			
			if (myAudio.volume <= 0)
			volumeShutup = false;
		}
		
		if (volumeReturn == true && myAudio.volume < originalVolume)
		{
			// The music fades back in at 0.5 per second and stops once it reaches the captured
			// volume.
			myAudio.volume = myAudio.volume + (Time.deltaTime / 2);
			
			if (myAudio.volume >= originalVolume)
			volumeReturn = false;
		}
		
		if (shakeAmount > 0 && myAudio2.volume < 0.6f)
		{
			myAudio2.volume = myAudio2.volume + (Time.deltaTime / 2);
		}
	
	
		if (slower == true && amount > 0)
		{
			amount = amount - 3.5f;
		}
		
		
		// readyToGo stays true, so each further mouse release starts another load coroutine.
		if (Input.GetMouseButtonUp(0) && readyToGo == true)
		{
			StartCoroutine(LoadFarmScene());
		}
		
	}
	
	/// <summary>
	/// Waits 0.2 seconds, then loads the farm scene by name with Application.LoadLevel.
	/// </summary>
	IEnumerator LoadFarmScene()
	{
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Scene - Farm");
	}
}
