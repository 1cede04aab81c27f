/*
 * Runs the menus, settings, shop, trophy and claw-machine screens by raycasting the mouse each
 * frame and dispatching on the name of the GameObject hit. A press records clickedThing and
 * clickedObject and shrinks listed buttons; holding updates sliders and claw arrows; releasing
 * over the same object starts the matching action, usually a coroutine that waits 0.5 s, then
 * loads a scene, calls a store or platform service, or animates a panel. The stopper cooldown and
 * the stillOn flag gate these actions. Settings, coins and XP persist through PlayerPrefs, and
 * static fields such as hit, selectedBall, whichBuyer and sliding are shared with other scripts.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

[Serializable]
public class Options : MonoBehaviour
{
	/// <summary>
	/// Rebuilt at the top of every Update from Camera.main and the mouse position, not from cam, so
	/// the main-tagged camera decides what can be clicked.
	/// </summary>
	public Ray ray;
	/// <summary>
	/// Static, so the last raycast result is shared by every Options instance and by other scripts.
	/// Raycasts run only inside some input branches, so on a release frame hit usually still holds
	/// the result from the last frame the button was held.
	/// </summary>
	public static RaycastHit hit;
	/// <summary>
	/// Name of the object hit at the most recent press; the hold and release branches compare the
	/// current hit's name with it, so an action fires only when press and release land on objects
	/// of the same name.
	/// </summary>
	public string clickedThing;
	/// <summary>
	/// The transform that receives the press shrink. For some names it is a parent or one of the
	/// fields options, characters or present rather than the hit transform, so a compound button
	/// shrinks as one piece.
	/// </summary>
	public Transform clickedObject;
	public Vector3 clickedPosition;
	/// <summary>
	/// Knob whose local x, from 0 to 3.75, maps linearly to AudioListener.volume from 0 to 1.
	/// </summary>
	public GameObject volumeSlider;
	/// <summary>
	/// Knob whose local x, from 0 to 3.75, maps to the breathing multiplier from 0.2 to 5.0.
	/// </summary>
	public GameObject volumeSlider2;
	/// <summary>
	/// Conversion knob; local x from 0 to 7.6 selects the fraction of originalCoins to convert.
	/// </summary>
	public GameObject convertSlider;
	/// <summary>
	/// Subtracted from the pointer x while dragging the volume knob, and added as a fixed offset in
	/// the conversion knob formula.
	/// </summary>
	public float amount;
	/// <summary>
	/// Subtracted from the pointer x while dragging the bouncy knob, and used as a divisor in the
	/// conversion knob formula.
	/// </summary>
	public float amount2;
	public GameObject headphonesOn;
	public GameObject headPhonesOff;
	public bool headphones = false;
	/// <summary>
	/// True from a press on a listed button until release, drag-off or pointer-over-nothing; every
	/// release action requires it, so sliding off a button cancels it.
	/// </summary>
	public bool stillOn = false;
	/// <summary>
	/// Scale captured at press time so the drag-off, release and spring-back tweens can all return
	/// to it.
	/// </summary>
	public Vector3 originalScale;
	public Camera cam;
	/// <summary>
	/// Set while a sub-panel is open (stats, controls or the conversion panel); Escape uses it to
	/// close that panel instead of leaving the scene.
	/// </summary>
	public bool whichOne = false;
	/// <summary>
	/// Inspector flag that makes Start rebuild the settings controls from saved values.
	/// </summary>
	public bool whichOne2 = false;
	public GameObject options;
	public GameObject characters;
	public GameObject clickSound;
	public GameObject present;
	/// <summary>
	/// Input cooldown in unscaled seconds; presses and Escape are ignored while it is above zero.
	/// Actions set it between 0.2 and 10.
	/// </summary>
	public float stopper = 0;
	/// <summary>
	/// Static music object, destroyed when the save data is deleted.
	/// </summary>
	public static GameObject bgm;
	public AudioSource myAudio;
	public AudioClip testSound;
	/// <summary>
	/// Test-sound timer: it counts down only while strictly between 0 and 1.75, so the value 2
	/// parks it.
	/// </summary>
	public float audioTimer;
	public GameObject pauseScreen;
	public SpriteRenderer controlSprite;
	public Sprite controls1;
	public Sprite controls2;
	public Sprite controls3;
	public Transform claw;
	public GameObject claw1;
	public GameObject claw11;
	public GameObject claw2;
	public GameObject claw22;
	public GameObject claw3;
	public GameObject claw33;
	public GameObject claw4;
	public GameObject claw44;
	public Transform button1;
	public Transform button2;
	public Transform button3;
	public Transform button4;
	public Transform button5;
	/// <summary>
	/// Static ball chosen for pickup; claw333 reads it after grab is released. Start resets it to
	/// null for each scene.
	/// </summary>
	public static GameObject selectedBall;
	public Transform stem;
	public GameObject backArrow;
	public Transform machine;
	public GameObject font;
	/// <summary>
	/// The five text components all receive the same unlock message in claw333.
	/// </summary>
	public TypogenicText component;
	public TypogenicText component2;
	public TypogenicText component3;
	public TypogenicText component4;
	public TypogenicText component5;
	public GameObject fpsText1;
	public GameObject fpsText2;
	public GameObject whiteOut;
	public GameObject confetti;
	public bool unlockScene = false;
	public AudioSource audioer;
	public AudioClip drumroll;
	public GameObject coinsText;
	public GameObject arrow;
	public GameObject newBGM;
	public GameObject bg;
	public GameObject spotlight;
	public GameObject blocker;
	public GameObject lights;
	public AudioClip startUp;
	public AudioClip squeak;
	public GameObject movement;
	public AudioClip finishMovement;
	public AudioClip applause;
	/// <summary>
	/// True while a volume or bouncy knob drag is active; set on press and cleared on release.
	/// </summary>
	public bool clicker = false;
	public GameObject screenHolder;
	public GameObject loader;
	public GameObject buyCoins;
	/// <summary>
	/// Last whole-coin conversion value shown, used to update labels and play the tick sound only
	/// on change.
	/// </summary>
	public int lastConversion;
	/// <summary>
	/// Whole coins selected on the conversion knob; doConversion consumes it and resets it to 0.
	/// </summary>
	public int conversion;
	public AudioClip conversionSound;
	/// <summary>
	/// textCoins, textXP and textCharaXP are written at indexes 0 to 4, so each array needs at
	/// least five entries.
	/// </summary>
	public TextMesh[] textCoins;
	public TextMesh[] textXP;
	/// <summary>
	/// Coin balance the conversion knob works from; refreshed by checker and after doConversion,
	/// and a value of 0 keeps the knob fixed.
	/// </summary>
	public int originalCoins;
	public TextMesh[] textCharaXP;
	/// <summary>
	/// XP preview for the selected conversion at 10 XP per coin; doConversion counts it down by 10
	/// per step.
	/// </summary>
	public int xpAmount;
	/// <summary>
	/// Threshold shown after the dash in the character XP label: 1000 below 1000 XP, 2000 from 1000
	/// to 1999.
	/// </summary>
	public int neededXP;
	public AudioSource myAudio2;
	public Transform charaXPBarTransform;
	/// <summary>
	/// checker refreshes the coin labels only when this Inspector flag is set.
	/// </summary>
	public bool selectScreen = false;
	public GameObject charaRotate;
	public GameObject blackOut;
	public GameObject charaHolder;
	public AudioClip charaFancy;
	public GameObject stars;
	public GameObject congrats;
	public GameObject congrats2;
	/// <summary>
	/// stopSecond and stopFirst record which XP tier the animal had already reached before a
	/// conversion, so evolve runs only for a newly crossed tier.
	/// </summary>
	public bool stopSecond = false;
	public bool stopFirst = false;
	public Vector3 originalScale2;
	public Vector3 originalPos2;
	public GameObject conversion2;
	public GameObject conversionObject;
	public GameObject coinTexter2;
	/// <summary>
	/// Static product index passed to buyer2 by the Unlock Now button; 1 to 37 map to character
	/// products.
	/// </summary>
	public static int whichBuyer;
	/// <summary>
	/// Coin shop panel spawned by buyer(4); while it exists Escape closes it first. After EndIAP
	/// destroys it, Unity's overloaded null check reports it as null.
	/// </summary>
	public GameObject IAPGuy;
	public GameObject pauseEasyModeOn;
	public GameObject pauseEasyModeOff;
	/// <summary>
	/// Set by claw222 when a round starts; on the unlock scene Escape does nothing while it is
	/// true.
	/// </summary>
	public bool clawActivated = false;
	public GameObject coinAdder;
	public GameObject rate;
	public GameObject rate2;
	public GameObject rate3;
	public GameObject quester;
	public GameObject tutorial;
	public GameObject specialOffer;
	public GameObject unlockCoins;
	public bool playing = false;
	/// <summary>
	/// Static drag flag: set on the first held frame of a slider drag and cleared by stopSlide 0.5
	/// s after release.
	/// </summary>
	public static bool sliding;
	public GameObject machineHolder;
	public GameObject slider;
	/// <summary>
	/// Pointer x at the start of a slider drag; 0 means no drag is in progress, and a new drag can
	/// start only then.
	/// </summary>
	public float originalSlide = 0;
	/// <summary>
	/// Set when the slider handle is pressed and cleared on release or when play starts; held
	/// frames rotate the machine only while it is true.
	/// </summary>
	public bool allowedToSlide = false;
	public GameObject swipe;
	
	/// <summary>
	/// Resets shared state for the new scene: restores normal time and audio in case a pause
	/// carried over, clears selectedBall, refreshes coin labels and parks audioTimer at 2, outside
	/// the 0 to 1.75 band where it counts down. On the settings screen (whichOne2) it rebuilds the
	/// controls from saved values, and on any screen with a controlSprite it shows the sprite for
	/// the saved PlayStyle.
	/// </summary>
	public virtual void Start()
	{
		Time.timeScale = 1;
		selectedBall = null;
		checker();
		AudioListener.pause = false;
		audioTimer = 2;
		if (whichOne2)
		{
			// A missing camSize key reads as 0.
			cam.orthographicSize = PlayerPrefs.GetFloat("camSize");
			// Only an explicit 0 shows the headphones-off icon; otherwise the scene's own icon
			// state stays.
			if (PlayerPrefs.GetInt("bgm") == 0)
			{
				headphonesOn.SetActive(false);
				headPhonesOff.SetActive(true);
			}
			Vector3 volumePos = volumeSlider.transform.localPosition;
			// Inverse of the drag mapping: volume 0.5 puts the knob at x 1.875.
			volumePos.x = AudioListener.volume * 3.75f;
			volumeSlider.transform.localPosition = volumePos;
			Vector3 bouncyPos = volumeSlider2.transform.localPosition;
			// Inverse of the bouncy mapping: a saved 2.6 gives (2.6 − 0.2) / 4.8 × 3.75 = 1.875,
			// the middle of the track.
			bouncyPos.x = (PlayerPrefs.GetFloat("bouncy") - 0.2f) / 4.8f * 3.75f;
			volumeSlider2.transform.localPosition = bouncyPos;
			// Res 0 means full resolution and shows fpsText1; any other value shows fpsText2,
			// matching what fps() writes.
			if (PlayerPrefs.GetInt("Res") == 0)
			{
				fpsText1.SetActive(true);
				fpsText2.SetActive(false);
			}
			else
			{
				fpsText2.SetActive(true);
				fpsText1.SetActive(false);
			}
		}
		// PlayStyle values other than 0, 1 or 2 leave the sprite as set in the scene.
		if (controlSprite != null)
			if (PlayerPrefs.GetInt("PlayStyle") == 0)
				controlSprite.sprite = controls1;
			else if (PlayerPrefs.GetInt("PlayStyle") == 1)
				controlSprite.sprite = controls2;
			else if (PlayerPrefs.GetInt("PlayStyle") == 2)
				controlSprite.sprite = controls3;
	}
	
	/// <summary>
	/// Runs in a fixed order each frame: timers, Escape routing by scene, press detection,
	/// held-pointer updates (machine slider, knobs, claw arrows, conversion), release handling for
	/// the sliders, then the release dispatch. Later blocks read state that earlier blocks set in
	/// the same frame, such as clickedThing, stillOn and clicker, so reordering blocks changes
	/// behaviour.
	/// </summary>
	public virtual void Update()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Counts down in unscaled time so the cooldown still expires while goPause has slowed
		// Time.timeScale to 0.00001.
		if (!(stopper <= 0))
			stopper -= Time.unscaledDeltaTime;
		// A volume press sets audioTimer to 1.5; it then counts down, and when it drops below 0
		// the test sound plays and it restarts at 1.5, repeating every 1.5 real seconds until a
		// release sets it back to 2.
		if (!(audioTimer <= 0) && !(audioTimer >= 1.75f))
			audioTimer -= Time.unscaledDeltaTime;
		if (!(audioTimer >= 0))
		{
			myAudio.PlayOneShot(testSound);
			audioTimer = 1.5f;
		}
		// Escape is ignored during the cooldown and while Tips.readyAgain is set. The scene names
		// differ, so at most one branch below runs, and each sets a 0.5 s cooldown. The click
		// sound is spawned at the fixed point (1000, 1000, 1000) since a key press has no hit
		// point.
		if (Input.GetKeyDown(KeyCode.Escape) && !(stopper > 0) && !Tips.readyAgain)
		{
			// On the settings screen Escape closes an open sub-panel by sliding back to the main
			// view; otherwise it returns to the farm scene.
			if (Application.loadedLevelName == "Scene - Options")
				if (whichOne)
				{
					Instantiate(clickSound, new Vector3(1000, 1000, 1000), Quaternion.identity);
					stopper = 0.5f;
					StartCoroutine(statsBack());
				}
				else if (!whichOne)
				{
					Instantiate(clickSound, new Vector3(1000, 1000, 1000), Quaternion.identity);
					stopper = 0.5f;
					StartCoroutine(GoBack());
				}
			// On the unlock scene an open coin shop is closed first; while the claw round runs
			// (clawActivated) Escape does nothing.
			if (Application.loadedLevelName == "Unlock")
				if (IAPGuy != null)
				{
					Instantiate(clickSound, new Vector3(1000, 1000, 1000), Quaternion.identity);
					stopper = 0.5f;
					StartCoroutine(EndIAP());
				}
				else if (!clawActivated)
				{
					Instantiate(clickSound, new Vector3(1000, 1000, 1000), Quaternion.identity);
					stopper = 0.5f;
					StartCoroutine(GoBack());
				}
			// On the trophy scene the order is coin shop, then the conversion panel opened by
			// Convert Go 2, then leaving for the farm.
			if (Application.loadedLevelName == "Trophies")
				if (IAPGuy != null)
				{
					Instantiate(clickSound, new Vector3(1000, 1000, 1000), Quaternion.identity);
					stopper = 0.5f;
					StartCoroutine(EndIAP());
				}
				else if (whichOne)
				{
					Instantiate(clickSound, new Vector3(1000, 1000, 1000), Quaternion.identity);
					stopper = 0.5f;
					whichOne = false;
					StartCoroutine(EndConversion());
				}
				else
				{
					Instantiate(clickSound, new Vector3(1000, 1000, 1000), Quaternion.identity);
					stopper = 0.5f;
					StartCoroutine(GoBack());
				}
			if (Application.loadedLevelName == "Trophies - Display")
			{
				Instantiate(clickSound, new Vector3(1000, 1000, 1000), Quaternion.identity);
				stopper = 0.5f;
				StartCoroutine(GoBackTrophy());
			}
			// In the farm scene Escape toggles pause, but only while the player is alive and the
			// title has been hidden.
			if (Application.loadedLevelName == "Scene - Farm" && !MainScript.dead && TitleHide.titleHidden)
			{
				Instantiate(clickSound, new Vector3(1000, 1000, 1000), Quaternion.identity);
				stopper = 0.5f;
				goPause();
			}
		}
		// A press counts only when the ray hits a collider within 1000 units and the cooldown has
		// run out.
		if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, 1000) && !(stopper > 0))
		{
			// Kills any tween still running on the previous button and snaps it to its recorded
			// scale, so an unfinished shrink or spring cannot leave it at the wrong size.
			if (clickedObject != null)
			{
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale = originalScale;
			}
			clickedPosition = hit.point;
			clickedThing = hit.transform.gameObject.name;
			// Some names map to another transform so a compound button shrinks as one; for
			// example, pressing a child named Characters2 animates its parent.
			if (clickedThing == "Options")
				clickedObject = options.transform;
			else if (clickedThing == "Characters")
				clickedObject = characters.transform;
			else if (clickedThing == "Characters2")
				clickedObject = hit.transform.parent;
			else if (clickedThing == "nextLevel")
				clickedObject = hit.transform.parent;
			else if (clickedThing == "Options2")
				clickedObject = hit.transform.parent;
			else if (clickedThing == "Unlock")
				clickedObject = present.transform;
			else if (clickedThing == "Unlock2")
				clickedObject = hit.transform.parent;
			else if (clickedThing == "Collection")
				clickedObject = hit.transform.parent;
			else
				clickedObject = hit.transform;
			// Captured before the shrink so drag-off, release and the final spring all return to
			// this value.
			originalScale = clickedObject.localScale;
			// Only these names act as buttons: they shrink to 80% and set stillOn, which the
			// release dispatch requires. stillOn is set nowhere else, so a name left out of this
			// list never fires its release action.
			if (clickedThing == "savegame" || clickedThing == "veldatia" || clickedThing == "holder" || clickedThing == "Characters" || clickedThing == "Characters2" || clickedThing == "Pause" || clickedThing == "Options" || clickedThing == "nextLevel" || clickedThing == "Back Button" || clickedThing == "Unlock" || clickedThing == "stats" || clickedThing == "Back To Options" || clickedThing == "Options2" || clickedThing == "bgm" || clickedThing == "delete" || clickedThing == "Controls" || clickedThing == "ControlType" || clickedThing == "left" || clickedThing == "right" || clickedThing == "fps" || clickedThing == "up" || clickedThing == "Share" || clickedThing == "Share3" || clickedThing == "down" || clickedThing == "grab" || clickedThing == "play" || clickedThing == "coins" || clickedThing == "Claw" || clickedThing == "Unlock2" || clickedThing == "Restart" || clickedThing == "Buy Coins 1" || clickedThing == "Buy Coins 2" || clickedThing == "Buy Coins 3" || clickedThing == "Get Coins" || clickedThing == "Convert Go" || clickedThing == "Blackout Convert" || clickedThing == "Exit Conversion" || clickedThing == "Convert Go 2" || clickedThing == "Unlock Now" || clickedThing == "Exit IAP" || clickedThing == "leaderboard" || clickedThing == "leaderboard2" || clickedThing == "TITLE" || clickedThing == "FREE COINS" || clickedThing == "Easy Mode Banner Pause" || clickedThing == "Star Bad" || clickedThing == "Star Good" || clickedThing == "NO RATE" || clickedThing == "Restore" || clickedThing == "RATE" || clickedThing == "Quests Unlocked" || clickedThing == "Tutorial" || clickedThing == "Go Back Trophy" || clickedThing == "Collection" || clickedThing == "Buy Special" || clickedThing == "Do Not Buy Special" || clickedThing == "Exit")
			{
				// TITLE sets stillOn without the shrink.
				if (clickedThing != "TITLE")
					clickedObject.DOScale(new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f), 0.04f).SetEase(Ease.OutQuad);
				stillOn = true;
			}
			// Pressing the volume knob plays the test sound at once and starts the 1.5 s repeat.
			if (clickedThing == "volume")
			{
				audioTimer = 1.5f;
				myAudio.PlayOneShot(testSound);
			}
			// The four arrow buttons send starter to the movement object on press; the matching
			// allDone is sent on release or when the pointer leaves the button.
			if (clickedThing == "left")
				movement.SendMessage("starter");
			if (clickedThing == "right")
				movement.SendMessage("starter");
			if (clickedThing == "down")
				movement.SendMessage("starter");
			if (clickedThing == "up")
				movement.SendMessage("starter");
			// A slider drag can begin only when originalSlide is 0, that is after stopSlide has
			// reset the previous drag. The handle sits at local z 4.36 while active and returns to
			// 10.82 on release.
			if (clickedThing == "Slider" && originalSlide == 0)
			{
				Vector3 sliderPos = slider.transform.localPosition;
				sliderPos.z = 4.36f;
				slider.transform.localPosition = sliderPos;
				allowedToSlide = true;
			}
		}
		// Held-pointer updates need a ray hit this frame; with nothing under the pointer, knobs
		// and claw keep their positions.
		if (Input.GetMouseButton(0) && Physics.Raycast(ray, out hit, 1000))
		{
			if (clickedThing == "Slider" && allowedToSlide)
			{
				// The first held frame records the pointer x as the drag origin; later frames
				// rotate relative to it.
				if (!sliding)
				{
					sliding = true;
					originalSlide = hit.point.x;
				}
				Vector3 machineAngles = machineHolder.transform.eulerAngles;
				// 8 degrees per unit of drag with the sign reversed: dragging 2 units right gives
				// −16°, which eulerAngles reads back as 344°.
				machineAngles.y = (originalSlide - hit.point.x) * 8;
				machineHolder.transform.eulerAngles = machineAngles;
				// Clamps the rotation to −50° to +10°. Dragging right wraps below 360, so a 7-unit
				// drag (−56°, read as 304°) is raised to 310°; dragging left gives small positive
				// angles, so 3 units (24°) is lowered to 10°.
				if (!(originalSlide - hit.point.x >= 0))
					if (!(machineHolder.transform.eulerAngles.y >= 310))
					{
						Vector3 minAngles = machineHolder.transform.eulerAngles;
						minAngles.y = 310;
						machineHolder.transform.eulerAngles = minAngles;
					}
				if (!(originalSlide - hit.point.x <= 0))
					if (!(machineHolder.transform.eulerAngles.y <= 10))
					{
						Vector3 maxAngles = machineHolder.transform.eulerAngles;
						maxAngles.y = 10;
						machineHolder.transform.eulerAngles = maxAngles;
					}
				print(originalSlide - hit.point.x);
			}
			// clicker is set by the press block further down, after this check, so on the press
			// frame the knob does not move yet; dragging starts on the next frame.
			if (clickedThing == "volume" && clicker)
			{
				Vector3 volumePos = volumeSlider.transform.localPosition;
				// Knob x follows the pointer minus amount and is clamped to 0 to 3.75, so the
				// volume stays between 0 and 1.
				volumePos.x = hit.point.x - amount;
				volumeSlider.transform.localPosition = volumePos;
				if (!(volumeSlider.transform.localPosition.x <= 3.75f))
				{
					Vector3 volumeMax = volumeSlider.transform.localPosition;
					volumeMax.x = 3.75f;
					volumeSlider.transform.localPosition = volumeMax;
				}
				if (!(volumeSlider.transform.localPosition.x >= 0))
				{
					Vector3 volumeMin = volumeSlider.transform.localPosition;
					volumeMin.x = 0;
					volumeSlider.transform.localPosition = volumeMin;
				}
				// Volume applies live and is saved only on release.
				AudioListener.volume = volumeSlider.transform.localPosition.x / 3.75f;
			}
			// Dragging off a listed button cancels it: the shrink tween is killed, the button
			// springs back over 0.5 s and stillOn is cleared, so its release action is skipped.
			// Arrow buttons also get allDone.
			if (hit.transform.name != clickedThing && stillOn)
			{
				DOTween.Kill(clickedObject, false);
				stillOn = false;
				clickedObject.DOScale(originalScale, 0.5f).SetEase(Ease.OutQuad);
				if (clickedThing == "left")
					movement.SendMessage("allDone");
				if (clickedThing == "right")
					movement.SendMessage("allDone");
				if (clickedThing == "down")
					movement.SendMessage("allDone");
				if (clickedThing == "up")
					movement.SendMessage("allDone");
			}
			// Arrow holds move the claw in world space at 2 units per second of scaled time, then
			// clamp its local position to ±1.22 on that axis. Movement stops on the frame the
			// pointer leaves, because the drag-off check above has already cleared stillOn.
			if (clickedThing == "left" && stillOn && hit.transform.name == clickedThing)
			{
				Vector3 clawPos = claw.position;
				clawPos.x = claw.position.x - Time.deltaTime * 2;
				claw.position = clawPos;
				if (!(claw.localPosition.x >= -1.22f))
				{
					Vector3 clawLocal = claw.localPosition;
					clawLocal.x = -1.22f;
					claw.localPosition = clawLocal;
				}
			}
			if (clickedThing == "right" && stillOn && hit.transform.name == clickedThing)
			{
				Vector3 clawPos = claw.position;
				clawPos.x = claw.position.x + Time.deltaTime * 2;
				claw.position = clawPos;
				if (!(claw.localPosition.x <= 1.22f))
				{
					Vector3 clawLocal = claw.localPosition;
					clawLocal.x = 1.22f;
					claw.localPosition = clawLocal;
				}
			}
			if (clickedThing == "down" && stillOn && hit.transform.name == clickedThing)
			{
				Vector3 clawPos = claw.position;
				clawPos.z = claw.position.z - Time.deltaTime * 2;
				claw.position = clawPos;
				if (!(claw.localPosition.z >= -1.22f))
				{
					Vector3 clawLocal = claw.localPosition;
					clawLocal.z = -1.22f;
					claw.localPosition = clawLocal;
				}
			}
			if (clickedThing == "up" && stillOn && hit.transform.name == clickedThing)
			{
				Vector3 clawPos = claw.position;
				clawPos.z = claw.position.z + Time.deltaTime * 2;
				claw.position = clawPos;
				if (!(claw.localPosition.z <= 1.22f))
				{
					Vector3 clawLocal = claw.localPosition;
					clawLocal.z = 1.22f;
					claw.localPosition = clawLocal;
				}
			}
			// The conversion knob moves only when there are coins to convert.
			if (clickedThing == "Convert" && originalCoins != 0)
			{
				Vector3 convertPos = convertSlider.transform.localPosition;
				// Mixes a fixed offset with the pointer x relative to the camera, scaled by 1 +
				// 1/amount2. With the pointer 2 units right of the camera, amount 1 and amount2 4,
				// x = 2 + 1 + 0.5 = 3.5 before clamping to 0 to 7.6.
				convertPos.x = hit.point.x - cam.transform.position.x + amount + ((hit.point.x - cam.transform.position.x) / amount2);
				convertSlider.transform.localPosition = convertPos;
				if (!(convertSlider.transform.localPosition.x <= 7.6f))
				{
					Vector3 convertMax = convertSlider.transform.localPosition;
					convertMax.x = 7.6f;
					convertSlider.transform.localPosition = convertMax;
				}
				if (!(convertSlider.transform.localPosition.x >= 0))
				{
					Vector3 convertMin = convertSlider.transform.localPosition;
					convertMin.x = 0;
					convertSlider.transform.localPosition = convertMin;
				}
				// Turns knob travel into whole coins, truncating. With originalCoins 200 and x 3.8
				// the ratio is 0.5, so conversion is 100, the labels show 100 coins left and 1000
				// XP.
				var ratio = convertSlider.transform.localPosition.x / 7.6f;
				conversion = (int)(originalCoins * ratio);
				// Labels and the tick sound update only when the whole-coin value changes, not on
				// every frame of the drag.
				if (lastConversion != conversion)
				{
					lastConversion = conversion;
					myAudio.PlayOneShot(conversionSound);
					var remainingCoins = originalCoins - conversion;
					for (var i = 0; i < 5; i++)
						textCoins[i].text = remainingCoins.ToString("f0");
					// 10 XP per coin, the same rate doConversion applies.
					xpAmount = conversion * 10;
					for (var i = 0; i < 5; i++)
						textXP[i].text = xpAmount.ToString("f0");
				}
			}
		}
		// On release over any collider the volume is saved and audioTimer is parked at 2, which
		// stops the repeating test sound.
		if (Input.GetMouseButtonUp(0) && clickedThing == "volume" && Physics.Raycast(ray, out hit, 1000))
		{
			PlayerPrefs.SetFloat("volume", AudioListener.volume);
			audioTimer = 2;
		}
		// Pressing either knob enables dragging through clicker and moves screenHolder to a fixed
		// position; the release below moves it to another fixed position.
		if (Input.GetMouseButtonDown(0))
			if (clickedThing == "volume" || clickedThing == "bouncy")
			{
				screenHolder.transform.position= new Vector3(-0.24f, 11.43f, -15);
				clicker = true;
			}
		if (Input.GetMouseButtonUp(0))
		{
			if (clicker)
			{
				screenHolder.transform.position= new Vector3(3.31f, 8.5f, -6);
				clicker = false;
			}
			// Ending a slider drag tweens the machine back to zero rotation, parks the handle,
			// sets a 0.5 s cooldown and starts stopSlide, which clears sliding and originalSlide
			// after the same 0.5 s so another drag can begin.
			if (sliding)
			{
				LeanTween.rotateLocal(machineHolder, new Vector3(0, 0, 0), 0.5f).setEase(LeanTweenType.easeOutQuad);
				allowedToSlide = false;
				Vector3 sliderRest = slider.transform.localPosition;
				sliderRest.z = 10.82f;
				slider.transform.localPosition = sliderRest;
				stopper = 0.5f;
				StartCoroutine(stopSlide());
			}
		}
		if (Input.GetMouseButton(0) && Physics.Raycast(ray, out hit, 1000))
		{
			if (clickedThing == "bouncy" && clicker)
			{
				Vector3 bouncyPos = volumeSlider2.transform.localPosition;
				bouncyPos.x = hit.point.x - amount2;
				volumeSlider2.transform.localPosition = bouncyPos;
				if (!(volumeSlider2.transform.localPosition.x <= 3.75f))
				{
					Vector3 bouncyMax = volumeSlider2.transform.localPosition;
					bouncyMax.x = 3.75f;
					volumeSlider2.transform.localPosition = bouncyMax;
				}
				if (!(volumeSlider2.transform.localPosition.x >= 0))
				{
					Vector3 bouncyMin = volumeSlider2.transform.localPosition;
					bouncyMin.x = 0;
					volumeSlider2.transform.localPosition = bouncyMin;
				}
				// Maps knob x from 0 to 3.75 onto a multiplier from 0.2 to 5.0 on charaBreathe;
				// the midpoint 1.875 gives 2.6.
				charaBreathe.multiplier = (volumeSlider2.transform.localPosition.x / 3.75f) * 4.8f + 0.2f;
			}
			if (hit.transform.name != clickedThing && stillOn)
			{
				DOTween.Kill(clickedObject, false);
				stillOn = false;
				clickedObject.DOScale(originalScale, 0.5f).SetEase(Ease.OutQuad);
			}
		}
		// The raycast in the held block above ran this frame, so a null hit.transform means the
		// pointer is over nothing, which also cancels the pressed button.
		if (Input.GetMouseButton(0) && hit.transform == null && stillOn)
		{
			DOTween.Kill(clickedObject, false);
			stillOn = false;
			clickedObject.DOScale(originalScale, 0.5f).SetEase(Ease.OutQuad);
		}
		// The breathing multiplier is saved with the same mapping when a bouncy drag ends over a
		// collider.
		if (Input.GetMouseButtonUp(0) && clickedThing == "bouncy" && Physics.Raycast(ray, out hit, 1000))
			PlayerPrefs.SetFloat("bouncy", (volumeSlider2.transform.localPosition.x / 3.75f) * 4.8f + 0.2f);
		// Release dispatch. Each action needs the pressed name, stillOn and a hit with the same
		// name; stillOn is tested before hit.transform.name, so a cancelled press does not read
		// hit.transform.
		if (Input.GetMouseButtonUp(0))
		{
			// Arrow releases set the 80% scale directly and send allDone; the spring-back at the
			// end of this block then restores the original size.
			if (clickedThing == "left" && stillOn && hit.transform.name == clickedThing)
			{
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				movement.SendMessage("allDone");
			}
			if (clickedThing == "right" && stillOn && hit.transform.name == clickedThing)
			{
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				movement.SendMessage("allDone");
			}
			if (clickedThing == "down" && stillOn && hit.transform.name == clickedThing)
			{
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				movement.SendMessage("allDone");
			}
			if (clickedThing == "up" && stillOn && hit.transform.name == clickedThing)
			{
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				movement.SendMessage("allDone");
			}
			// Releasing grab starts the pickup with a 5 s cooldown; claw333 reads selectedBall,
			// which must be set by then.
			if (clickedThing == "grab" && stillOn && hit.transform.name == clickedThing)
			{
				DOTween.Kill(clickedObject, false);
				Instantiate(clickSound, hit.point, Quaternion.identity);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				stopper = 5;
				StartCoroutine(claw333());
			}
			// Play starts claw222 and shows the slider; the button springs back in the final block
			// of this frame, then claw222 shrinks it to 0 after 0.25 s.
			if (clickedThing == "play" && stillOn && hit.transform.name == clickedThing)
			{
				DOTween.Kill(clickedObject, false);
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 1.5f;
				playing = true;
				slider.SetActive(true);
				StartCoroutine(claw222());
			}
			// TITLE broadcasts hide, then levelStart, to this GameObject and all its children.
			if (clickedThing == "TITLE" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 1.5f;
				gameObject.BroadcastMessage("hide");
				gameObject.BroadcastMessage("levelStart");
			}
			if (clickedThing == "savegame" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(saveGame());
			}
			if (clickedThing == "Restore" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(iOSRestore());
			}
			if (clickedThing == "veldatia" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(openTwitter());
			}
			if (clickedThing == "holder" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(openTwitter2());
			}
			// Convert Go applies the conversion currently selected on the knob.
			if (clickedThing == "Convert Go" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(doConversion());
			}
			// Tapping the blackout after an evolution reverses the evolve presentation; it plays
			// no click sound and sets no cooldown.
			if (clickedThing == "Blackout Convert" && stillOn && hit.transform.name == clickedThing)
			{
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(DestroyEvolve());
			}
			// Opens the conversion panel and sets whichOne, so Escape on the trophy scene closes
			// it through EndConversion.
			if (clickedThing == "Convert Go 2" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 1;
				whichOne = true;
				conversion2.SetActive(true);
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
			}
			if (clickedThing == "Characters" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(goCharacter());
			}
			if (clickedThing == "Exit" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(goExit());
			}
			if (clickedThing == "Collection" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(collection());
			}
			if (clickedThing == "Characters2" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(goCharacter());
			}
			if (clickedThing == "Star Good" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(starGood());
			}
			if (clickedThing == "Star Bad" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(starBad());
			}
			if (clickedThing == "NO RATE" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(noRate());
			}
			if (clickedThing == "Do Not Buy Special" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(noBuySpecial());
			}
			if (clickedThing == "RATE" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(Rate());
			}
			if (clickedThing == "Quests Unlocked" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				StartCoroutine(clearQuester());
			}
			if (clickedThing == "Tutorial" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				StartCoroutine(clearTutorial());
			}
			if (clickedThing == "Options" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(goOptions());
			}
			if (clickedThing == "Go Back Trophy" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(GoBackTrophy());
			}
			if (clickedThing == "FREE COINS" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(freeCoins());
			}
			if (clickedThing == "Options2" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(goOptions());
			}
			if (clickedThing == "coins" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(coins());
			}
			if (clickedThing == "Pause" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				// Pause is called directly rather than as a coroutine, so it takes effect in this
				// frame.
				goPause();
			}
			if (clickedThing == "Unlock Now" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				// Buys the item whose index is held in the static whichBuyer.
				StartCoroutine(buyer2(whichBuyer));
			}
			if (clickedThing == "Exit Conversion" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(EndConversion());
			}
			if (clickedThing == "Exit IAP" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(EndIAP());
			}
			if (clickedThing == "nextLevel" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(reloadLevel());
			}
			if (clickedThing == "Restart" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(reloadLevel2());
			}
			if (clickedThing == "Easy Mode Banner Pause" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				// Toggling easy mode also reloads the farm scene through reloadLevel2.
				easyMode();
			}
			if (clickedThing == "Back Button" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(GoBack());
			}
			if (clickedThing == "Unlock" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(unlock());
			}
			if (clickedThing == "stats" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(stats());
			}
			if (clickedThing == "Claw" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(clawScene());
			}
			if (clickedThing == "Unlock2" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(clawScene());
			}
			if (clickedThing == "Controls" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(Controls());
			}
			if (clickedThing == "fps" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				fps();
			}
			if (clickedThing == "Share" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 1;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(share());
			}
			if (clickedThing == "Share3" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 1;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				// share3 runs at once, while share waits 0.5 s first.
				share3();
			}
			if (clickedThing == "leaderboard" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 1;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(leaderboard());
			}
			if (clickedThing == "leaderboard2" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 1;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(leaderboard2());
			}
			if (clickedThing == "ControlType" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				ControlType();
			}
			// Buy Coins 1 to 3, Get Coins and Buy Special map to buyer indexes 1 to 5; Get Coins
			// (4) opens the coin shop panel instead of a store purchase.
			if (clickedThing == "Buy Coins 1" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(buyer(1));
			}
			if (clickedThing == "Buy Coins 2" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(buyer(2));
			}
			if (clickedThing == "Buy Coins 3" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(buyer(3));
			}
			if (clickedThing == "Get Coins" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 1;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(buyer(4));
			}
			if (clickedThing == "Buy Special" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(buyer(5));
			}
			if (clickedThing == "Back To Options" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				StartCoroutine(statsBack());
			}
			// Flips the saved bgm flag between 0 and 1 and shows or hides newBGM; it sets no
			// cooldown, and with a stored value other than 0 or 1 only the shared spring-back
			// runs.
			if (clickedThing == "bgm" && stillOn && hit.transform.name == clickedThing)
				if (PlayerPrefs.GetInt("bgm") == 0)
				{
					Instantiate(clickSound, hit.point, Quaternion.identity);
					PlayerPrefs.SetInt("bgm", 1);
					headphonesOn.SetActive(true);
					headPhonesOff.SetActive(false);
					newBGM.SetActive(true);
				}
				else if (PlayerPrefs.GetInt("bgm") == 1)
				{
					Instantiate(clickSound, hit.point, Quaternion.identity);
					PlayerPrefs.SetInt("bgm", 0);
					headPhonesOff.SetActive(true);
					headphonesOn.SetActive(false);
					newBGM.SetActive(false);
				}
			// Wipes all PlayerPrefs, destroys the static bgm object and loads the calibration
			// scene asynchronously, keeping the operation in ScreenCalibrate.async.
			if (clickedThing == "delete" && stillOn && hit.transform.name == clickedThing)
			{
				Instantiate(clickSound, hit.point, Quaternion.identity);
				stopper = 0.5f;
				DOTween.Kill(clickedObject, false);
				clickedObject.localScale= new Vector3(originalScale.x * 0.8f, originalScale.y * 0.8f, originalScale.z * 0.8f);
				PlayerPrefs.DeleteAll();
				Destroy(bgm);
				ScreenCalibrate.async = Application.LoadLevelAsync("Scene - Screen Calibrate");
			}
			// Any release that leaves stillOn set, including the actions above, springs the button
			// back with an elastic ease; buttons already set to 80% bounce up from there.
			if (stillOn)
			{
				stillOn = false;
				DOTween.Kill(clickedObject, false);
				clickedObject.DOScale(originalScale, 0.5f).SetEase(Ease.OutElastic);
			}
		}
	}
	
	/// <summary>
	/// Starts a claw round: hides the entry UI, moves the machine into view, lowers the claw, wakes
	/// the ball physics and pops in the five control buttons one after another. It sets
	/// clawActivated, which blocks Escape on the unlock scene, and clears allowedToSlide so the
	/// machine can no longer be rotated.
	/// </summary>
	public virtual IEnumerator claw222()
	{
		clawActivated = true;
		allowedToSlide = false;
		// unlockCoins is detached from its parent before the hides, so later changes to its old
		// parent no longer move or scale it.
		unlockCoins.transform.parent=  null;
		yield return new WaitForSeconds(0.25f);
		arrow.transform.DOScale(0, 0.5f).SetEase(Ease.InQuad);
		coinAdder.transform.DOScale(0, 0.5f).SetEase(Ease.InQuad);
		coinsText.SendMessage("countCoins");
		// clickedObject is still the play button pressed in Update; it is shrunk away here and
		// cleared after 1 s.
		clickedObject.DOScale(0, 0.5f).SetEase(Ease.InQuad);
		yield return new WaitForSeconds(1);
		clickedObject = null;
		machine.DOScale(3.09f, 0.25f).SetEase(Ease.InOutQuad);
		machine.DOMove(new Vector3(-5.06f, 0.47f, -15.89f), 0.25f).SetEase(Ease.InOutQuad);
		yield return new WaitForSeconds(0.25f);
		audioer.PlayOneShot(startUp);
		// The claw drops to local y −0.4 while the stem scales to 0.5 on y over 1.5 s, and the
		// machine shakes for 2 s.
		claw.DOLocalMove(new Vector3(claw.localPosition.x, -0.4f, claw.localPosition.z), 1.5f).SetEase(Ease.OutQuad);
		stem.DOScale(new Vector3(stem.localScale.x, 0.5f, stem.localScale.z), 1.5f).SetEase(Ease.InOutQuad);
		machine.DOShakePosition(2, new Vector3(0.08f, 0, 0.08f), 50, 22).SetEase(Ease.InOutQuad);
		// Turns the balls from kinematic to simulated with zero velocity; indexes 0 to 20 are
		// used, so InsBalls.rigidBods needs at least 21 entries.
		for (int i = 0; i < 21; i++)
		{
			InsBalls.rigidBods[i].isKinematic = false;
			InsBalls.rigidBods[i].velocity = new Vector3(0, 0, 0);
		}
		yield return new WaitForSeconds(0.5f);
		// The swipe hint shows for 3 s and is hidden by turnOffSwipe.
		swipe.SetActive(true);
		StartCoroutine(turnOffSwipe());
		clickedObject = null;
		// Buttons 1 to 4 pop to a uniform 15.6 and button 5 to a non-uniform scale, 0.1 s apart.
		button1.DOScale(15.6f, 0.5f).SetEase(Ease.OutBounce);
		yield return new WaitForSeconds(0.1f);
		button2.DOScale(15.6f, 0.5f).SetEase(Ease.OutBounce);
		yield return new WaitForSeconds(0.1f);
		button3.DOScale(15.6f, 0.5f).SetEase(Ease.OutBounce);
		yield return new WaitForSeconds(0.1f);
		button4.DOScale(15.6f, 0.5f).SetEase(Ease.OutBounce);
		yield return new WaitForSeconds(0.1f);
		button5.DOScale(new Vector3(10.6f, 16.6f, 10.6f), 0.5f).SetEase(Ease.OutBounce);
		yield return new WaitForSeconds(0.1f);
	}
	
	/// <summary>
	/// Runs the pickup after grab is released: hides the controls, darkens and spotlights the
	/// scene, writes the unlock message, moves the claw onto selectedBall, grips it, carries it to
	/// a fixed drop point, lets it fall, then flies the camera over and presents the ball in front
	/// of the camera behind a white flash. Most waits equal the duration of the tween before them,
	/// so each move starts after the previous one ends.
	/// </summary>
	public virtual IEnumerator claw333()
	{
		// Light angles are saved here and restored near the end, after the spotlight pose.
		Vector3 oldLights = lights.transform.eulerAngles;
		newBGM.SendMessage("lower2");
		blocker.SetActive(true);
		button1.DOScale(0, 0.5f).SetEase(Ease.InQuad);
		yield return new WaitForSeconds(0.1f);
		button2.DOScale(0, 0.5f).SetEase(Ease.InQuad);
		yield return new WaitForSeconds(0.1f);
		button3.DOScale(0, 0.5f).SetEase(Ease.InQuad);
		yield return new WaitForSeconds(0.1f);
		button4.DOScale(0, 0.5f).SetEase(Ease.InQuad);
		yield return new WaitForSeconds(0.1f);
		button5.DOScale(0, 0.5f).SetEase(Ease.InQuad);
		// The background fades out while the blocker fades to 75% opacity; the blocker is disabled
		// 1.5 s later.
		LeanTween.alpha(bg, 0, 1);
		LeanTween.alpha(blocker, 0.75f, 1);
		clickedObject = null;
		yield return new WaitForSeconds(1.5f);
		spotlight.SetActive(true);
		lights.transform.eulerAngles= new Vector3(21.15f, 305.75f, 325.25f);
		blocker.SetActive(false);
		yield return new WaitForSeconds(1);
		audioer.PlayOneShot(drumroll);
		// selectedBall is static and set outside this method; it must be non-null here, because
		// the pickup reads its transform throughout.
		var ballToGet = selectedBall.transform;
		// All five texts end as the uppercase of the first component's text; a ball named Duck
		// gives YOU UNLOCKED, a line break, then DUCK!.
		component.Text = "YOU UNLOCKED\n" + ballToGet.gameObject.name + "!".ToUpper();
		component.Text = component.Text.ToUpper();
		component2.Text = "YOU UNLOCKED\n" + ballToGet.gameObject.name + "!".ToUpper();
		component2.Text = component.Text.ToUpper();
		component3.Text = "YOU UNLOCKED\n" + ballToGet.gameObject.name + "!".ToUpper();
		component3.Text = component.Text.ToUpper();
		component4.Text = "YOU UNLOCKED\n" + ballToGet.gameObject.name + "!".ToUpper();
		component4.Text = component.Text.ToUpper();
		component5.Text = "YOU UNLOCKED\n" + ballToGet.gameObject.name + "!".ToUpper();
		component5.Text = component.Text.ToUpper();
		// The ball's name is saved under the lastname key.
		PlayerPrefs.SetString("lastname", ballToGet.gameObject.name);
		// The claw moves to 1 unit above the ball while the stem lengthens to y 1.15, both over
		// 0.75 s.
		claw.DOMove(new Vector3(ballToGet.position.x, ballToGet.position.y + 1, ballToGet.position.z), 0.75f).SetEase(Ease.InOutQuad);
		audioer.PlayOneShot(finishMovement);
		stem.DOScale(new Vector3(stem.localScale.x, 1.15f, stem.localScale.z), 0.75f).SetEase(Ease.InOutQuad);
		yield return new WaitForSeconds(0.75f);
		// First prong pose: claw1 to claw4 tilt to x 325 and turn 45° from their current y, while
		// claw11 to claw44 go to x 290. The ball is attached 0.5 s later.
		LeanTween.rotateLocal(claw1, new Vector3(325, claw1.transform.eulerAngles.y - 45, 0.4f), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw2, new Vector3(325, claw2.transform.eulerAngles.y - 45, 0.4f), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw3, new Vector3(325, claw3.transform.eulerAngles.y - 45, 0.4f), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw4, new Vector3(325, claw4.transform.eulerAngles.y - 45, 0.4f), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw11, new Vector3(290, 0, 0), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw22, new Vector3(290, 0, 0), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw33, new Vector3(290, 0, 0), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw44, new Vector3(290, 0, 0), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.4f);
		audioer.PlayOneShot(squeak);
		yield return new WaitForSeconds(0.1f);
		// While carried the ball has gravity off and all motion frozen, and as a child of the claw
		// it follows the claw's tweens.
		Rigidbody rigidBod = ballToGet.gameObject.GetComponent<Rigidbody>();
		rigidBod.useGravity = false;
		rigidBod.constraints = RigidbodyConstraints.FreezeAll;
		ballToGet.parent=  claw;
		claw.DOLocalMove(new Vector3(claw.localPosition.x, -0.4f, claw.localPosition.z), 0.75f).SetEase(Ease.InOutQuad);
		stem.DOScale(new Vector3(stem.localScale.x, 0.5f, stem.localScale.z), 0.75f).SetEase(Ease.InOutQuad);
		yield return new WaitForSeconds(0.75f);
		// Moves the claw to a fixed local drop position.
		claw.DOLocalMove(new Vector3(1.105f, -0.4f, -1.132f), 0.5f).SetEase(Ease.InOutQuad);
		yield return new WaitForSeconds(0.5f);
		// Second prong pose, x 329 for all eight parts; 0.25 s later the constraints are cleared
		// and gravity returns, so the ball falls.
		LeanTween.rotateLocal(claw1, new Vector3(329, claw1.transform.eulerAngles.y - 45, 0.4f), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw2, new Vector3(329, claw2.transform.eulerAngles.y - 45, 0.4f), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw3, new Vector3(329, claw3.transform.eulerAngles.y - 45, 0.4f), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw4, new Vector3(329, claw4.transform.eulerAngles.y - 45, 0.4f), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw11, new Vector3(329, 0, 0), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw22, new Vector3(329, 0, 0), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw33, new Vector3(329, 0, 0), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.rotateLocal(claw44, new Vector3(329, 0, 0), 0.5f).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(0.25f);
		rigidBod.constraints = RigidbodyConstraints.None;
		rigidBod.useGravity = true;
		yield return new WaitForSeconds(0.25f);
		// The camera flies over 1.5 s while the ball falls freely; after 1.6 s the ball is frozen
		// again.
		cam.transform.DOMove(new Vector3(-11.35f, 9.17f, -40.59f), 1.5f).SetEase(Ease.InOutQuad);
		yield return new WaitForSeconds(1.6f);
		rigidBod.constraints = RigidbodyConstraints.FreezeAll;
		LeanTween.rotate(ballToGet.gameObject, new Vector3(-90, 270, 0), 0.35f).setEase(LeanTweenType.easeInQuad);
		// Parented to the camera, the ball moves to local (0, 0.7, 4) and scales to 3.2, so it
		// ends up in front of the camera wherever the camera is.
		ballToGet.parent= cam.transform;
		ballToGet.DOLocalMove(new Vector3(0, 0.7f, 4), 0.35f).SetEase(Ease.InQuad);
		ballToGet.DOScale(new Vector3(3.2f, 3.2f, 3.2f), 0.35f).SetEase(Ease.InQuad);
		yield return new WaitForSeconds(0.15f);
		// White flash: fade in over 0.2 s, move the camera to a fixed spot while covered, then
		// fade out.
		whiteOut.SetActive(true);
		LeanTween.alpha(whiteOut, 1, 0.2f);
		yield return new WaitForSeconds(0.25f);
		// The ball is now a child of the camera, so it moves with it.
		cam.transform.position= new Vector3(17.54f, 11.19f, -46.81f);
		ballToGet.gameObject.SendMessage("display");
		lights.transform.eulerAngles= oldLights;
		audioer.PlayOneShot(applause);
		// The background returns to full alpha almost at once (0.002 s) while the flash covers the
		// screen.
		LeanTween.alpha(bg, 1, 0.002f);
		confetti.SetActive(true);
		font.SetActive(true);
		// Music is set back to normal only when MainScript.bgm exists.
		if (MainScript.bgm != null)
			MainScript.bgm.SendMessage("normal");
		LeanTween.alpha(whiteOut, 0, 0.2f);
		yield return new WaitForSeconds(0.25f);
		whiteOut.SetActive(false);
		yield return new WaitForSeconds(1.25f);
	}
	
	/// <summary>
	/// Loads the trophy scene. The scene loaders share this shape: spawn the screenChange prefab at
	/// the camera as its child, wait, detach it, then start an asynchronous load stored in
	/// ScreenCalibrate.async.
	/// </summary>
	public virtual IEnumerator goCharacter()
	{
		// With no screenChange prefab, no loader is created and both loader steps are skipped.
		if (ScreenCalibrate.screenChange != null)
		{
			loader = ((GameObject)(Instantiate(ScreenCalibrate.screenChange, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			loader.transform.parent= cam.gameObject.transform;
		}
		// WaitForSeconds uses scaled time. Paused at timeScale 0.00001, a 0.5 s wait would take
		// about 50,000 real seconds, so the paused branch waits 0.000005 s, which is 0.5 real
		// seconds.
		if (!(Time.timeScale <= 0.1f))
			yield return new WaitForSeconds(0.5f);
		else
			yield return new WaitForSeconds(0.000005f);
		// Setting the parent to null keeps the loader's world position, so it stops following the
		// camera.
		if (ScreenCalibrate.screenChange != null)
			loader.transform.parent = null;
		ScreenCalibrate.async = Application.LoadLevelAsync("Trophies");
	}
	
	/// <summary>
	/// Loads the trophy display scene with a fixed 0.5 s scaled wait.
	/// </summary>
	public virtual IEnumerator collection()
	{
		if (ScreenCalibrate.screenChange != null)
		{
			loader = ((GameObject)(Instantiate(ScreenCalibrate.screenChange, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			loader.transform.parent = cam.gameObject.transform;
		}
		yield return new WaitForSeconds(0.5f);
		if (ScreenCalibrate.screenChange != null)
			loader.transform.parent = null;
		ScreenCalibrate.async = Application.LoadLevelAsync("Trophies - Display");
	}
	
	/// <summary>
	/// Returns to the trophy scene with a fixed 0.5 s scaled wait.
	/// </summary>
	public virtual IEnumerator GoBackTrophy()
	{
		if (ScreenCalibrate.screenChange != null)
		{
			loader = ((GameObject)(Instantiate(ScreenCalibrate.screenChange, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			loader.transform.parent = cam.gameObject.transform;
		}
		yield return new WaitForSeconds(0.5f);
		if (ScreenCalibrate.screenChange != null)
			loader.transform.parent = null;
		ScreenCalibrate.async = Application.LoadLevelAsync("Trophies");
	}
	
	/// <summary>
	/// Pause-aware load of the settings scene.
	/// </summary>
	public virtual IEnumerator goOptions()
	{
		if (ScreenCalibrate.screenChange != null)
		{
			loader = ((GameObject)(Instantiate(ScreenCalibrate.screenChange, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			loader.transform.parent= cam.gameObject.transform;
		}
		if (!(Time.timeScale <= 0.1f))
			yield return new WaitForSeconds(0.5f);
		else
			yield return new WaitForSeconds(0.000005f);
		if (ScreenCalibrate.screenChange != null)
			loader.transform.parent= null;
		ScreenCalibrate.async = Application.LoadLevelAsync("Scene - Options");
	}
	
	/// <summary>
	/// Opens an external web page 0.5 s after the button is released.
	/// </summary>
	public virtual IEnumerator openTwitter()
	{
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL("https://twitter.com/Veldatia");
	}
	
	/// <summary>
	/// Same as openTwitter, for another page.
	/// </summary>
	public virtual IEnumerator openTwitter2()
	{
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL("https://twitter.com/veldara");
	}
	
	/// <summary>
	/// Clears the drag state 0.5 s after release, matching the cooldown set at the same moment, so
	/// a new slider press is accepted only after both run out.
	/// </summary>
	public virtual IEnumerator stopSlide()
	{
		yield return new WaitForSeconds(0.5f);
		sliding = false;
		originalSlide = 0;
	}
	
	/// <summary>
	/// Hides the swipe hint 3 s after claw222 shows it.
	/// </summary>
	public virtual IEnumerator turnOffSwipe()
	{
		yield return new WaitForSeconds(3);
		swipe.SetActive(false);
	}
	
	/// <summary>
	/// Connects to Google Play if not connected, waits another 0.5 s, then sends ShowSavedGamesUI
	/// to this GameObject.
	/// </summary>
	public virtual IEnumerator saveGame()
	{
		yield return new WaitForSeconds(0.5f);
		if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
			SA_Singleton<GooglePlayConnection>.instance.connect();
		yield return new WaitForSeconds(0.5f);
		gameObject.SendMessage("ShowSavedGamesUI");
	}
	
	/// <summary>
	/// Reloads the farm scene with a fixed 0.5 s scaled wait.
	/// </summary>
	public virtual IEnumerator reloadLevel()
	{
		if (ScreenCalibrate.screenChange != null)
		{
			loader = ((GameObject)(Instantiate(ScreenCalibrate.screenChange, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			loader.transform.parent = cam.gameObject.transform;
		}
		print("sdfgdfg");
		yield return new WaitForSeconds(0.5f);
		if (ScreenCalibrate.screenChange != null)
			loader.transform.parent = null;
		ScreenCalibrate.async = Application.LoadLevelAsync("Scene - Farm");
	}
	
	/// <summary>
	/// Pause-aware reload of the farm scene, used by Restart and easyMode.
	/// </summary>
	public virtual IEnumerator reloadLevel2()
	{
		if (ScreenCalibrate.screenChange != null)
		{
			loader = ((GameObject)(Instantiate(ScreenCalibrate.screenChange, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			loader.transform.parent = cam.gameObject.transform;
		}
		if (!(Time.timeScale <= 0.1f))
			yield return new WaitForSeconds(0.5f);
		else
			yield return new WaitForSeconds(0.000005f);
		if (ScreenCalibrate.screenChange != null)
			loader.transform.parent = null;
		ScreenCalibrate.async = Application.LoadLevelAsync("Scene - Farm");
	}
	
	/// <summary>
	/// Returns to the farm scene with a fixed 0.5 s scaled wait.
	/// </summary>
	public virtual IEnumerator GoBack()
	{
		if (ScreenCalibrate.screenChange != null)
		{
			loader = ((GameObject)(Instantiate(ScreenCalibrate.screenChange, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			loader.transform.parent = cam.gameObject.transform;
		}
		yield return new WaitForSeconds(0.5f);
		if (ScreenCalibrate.screenChange != null)
			loader.transform.parent = null;
		ScreenCalibrate.async = Application.LoadLevelAsync("Scene - Farm");
	}
	
	/// <summary>
	/// Pause-aware load of the unlock scene, used by the Claw and Unlock2 buttons.
	/// </summary>
	public virtual IEnumerator clawScene()
	{
		if (ScreenCalibrate.screenChange != null)
		{
			loader = ((GameObject)(Instantiate(ScreenCalibrate.screenChange, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			loader.transform.parent = cam.gameObject.transform;
		}
		if (!(Time.timeScale <= 0.1f))
			yield return new WaitForSeconds(0.5f);
		else
			yield return new WaitForSeconds(0.000005f);
		if (ScreenCalibrate.screenChange != null)
			loader.transform.parent = null;
		ScreenCalibrate.async = Application.LoadLevelAsync("Unlock");
	}
	
	/// <summary>
	/// Posts or shares a screenshot with LevelScript.passedScore through methods on clickedObject,
	/// choosing the message by the iosMode flag. clickedObject is read after the wait and still
	/// refers to the Share button unless another press has replaced it.
	/// </summary>
	public virtual IEnumerator share()
	{
		yield return new WaitForSeconds(0.5f);
		if (ScreenCalibrate.iosMode)
			clickedObject.SendMessage("PostScreenshot", LevelScript.passedScore);
		else
			clickedObject.SendMessage("ShareScreenshot", LevelScript.passedScore);
	}
	
	/// <summary>
	/// Variant that runs at once and sends the messages ending in 2.
	/// </summary>
	public virtual void share3()
	{
		if (ScreenCalibrate.iosMode)
			clickedObject.SendMessage("PostScreenshot2", LevelScript.passedScore);
		else
			clickedObject.SendMessage("ShareScreenshot2", LevelScript.passedScore);
	}
	
	/// <summary>
	/// Submits the level, high score and easy-mode high score, then opens the leaderboard UI.
	/// Outside iOS mode it uses Google Play: when not connected it connects, checks again after 1 s
	/// and shows nothing if still unconnected. In iOS mode it reports to Game Center.
	/// </summary>
	public virtual IEnumerator leaderboard()
	{
		if (!ScreenCalibrate.iosMode)
			if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
			{
				// Values come from the currentLevel, HighScore and HighScoreEasy keys; missing
				// keys submit 0.
				SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_level", PlayerPrefs.GetInt("currentLevel"));
				SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_scores", PlayerPrefs.GetInt("HighScore"));
				SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_scores2", PlayerPrefs.GetInt("HighScoreEasy"));
				yield return new WaitForSeconds(0.5f);
				SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
			}
			else
			{
				SA_Singleton<GooglePlayConnection>.instance.connect();
				yield return new WaitForSeconds(1);
				if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
				{
					SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_level", PlayerPrefs.GetInt("currentLevel"));
					SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_scores", PlayerPrefs.GetInt("HighScore"));
					SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_scores2", PlayerPrefs.GetInt("HighScoreEasy"));
					SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
				}
			}
		else
		{
			GameCenterManager.ReportScore(PlayerPrefs.GetInt("currentLevel"), "leaderboard_level");
			GameCenterManager.ReportScore(PlayerPrefs.GetInt("HighScore"), "leaderboard_scores");
			GameCenterManager.ReportScore(PlayerPrefs.GetInt("HighScoreEasy"), "leaderboard_scores2");
			GameCenterManager.ShowLeaderboards();
		}
	}
	
	/// <summary>
	/// Same as leaderboard, except that when already connected it opens the UI without the 0.5 s
	/// wait.
	/// </summary>
	public virtual IEnumerator leaderboard2()
	{
		if (!ScreenCalibrate.iosMode)
			if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
			{
				SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_level", PlayerPrefs.GetInt("currentLevel"));
				SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_scores", PlayerPrefs.GetInt("HighScore"));
				SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_scores2", PlayerPrefs.GetInt("HighScoreEasy"));
				SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
			}
			else
			{
				SA_Singleton<GooglePlayConnection>.instance.connect();
				yield return new WaitForSeconds(1);
				if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
				{
					SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_level", PlayerPrefs.GetInt("currentLevel"));
					SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_scores", PlayerPrefs.GetInt("HighScore"));
					SA_Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_scores2", PlayerPrefs.GetInt("HighScoreEasy"));
					SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
				}
			}
		else{
			GameCenterManager.ReportScore(PlayerPrefs.GetInt("currentLevel"), "leaderboard_level");
			GameCenterManager.ReportScore(PlayerPrefs.GetInt("HighScore"), "leaderboard_scores");
			GameCenterManager.ReportScore(PlayerPrefs.GetInt("HighScoreEasy"), "leaderboard_scores2");
			GameCenterManager.ShowLeaderboards();
		}
	}
	
	public virtual IEnumerator coins()
	{
		yield return new WaitForSeconds(0.5f);
	}
	
	/// <summary>
	/// Toggles between full and half resolution from the stored width and height and flips Res.
	/// With 1920 × 1080 stored and Res 0, it switches to 960 × 540 fullscreen at 60 Hz and saves
	/// Res 1.
	/// </summary>
	public virtual void fps()
	{
		if (PlayerPrefs.GetInt("Res") == 1)
		{
			Screen.SetResolution(PlayerPrefs.GetInt("width"), PlayerPrefs.GetInt("height"), true, 60);
			fpsText1.SetActive(true);
			fpsText2.SetActive(false);
			PlayerPrefs.SetInt("Res", 0);
		}
		else
		{
			Screen.SetResolution((int)(PlayerPrefs.GetInt("width") * 0.5f), (int)(PlayerPrefs.GetInt("height") * 0.5f), true, 60);
			fpsText2.SetActive(true);
			fpsText1.SetActive(false);
			PlayerPrefs.SetInt("Res", 1);
		}
	}
	
	/// <summary>
	/// Flips EasyMode between 1 and 0, where any value other than 1 becomes 1, swaps the pause
	/// banners and reloads the farm scene.
	/// </summary>
	public virtual void easyMode()
	{
		if (PlayerPrefs.GetInt("EasyMode") == 1)
		{
			pauseEasyModeOff.SetActive(true);
			pauseEasyModeOn.SetActive(false);
			PlayerPrefs.SetInt("EasyMode", 0);
		}
		else
		{
			pauseEasyModeOn.SetActive(true);
			pauseEasyModeOff.SetActive(false);
			PlayerPrefs.SetInt("EasyMode", 1);
		}
		StartCoroutine(reloadLevel2());
	}
	
	/// <summary>
	/// Farm transition that also spawns the click sound at the given point.
	/// </summary>
	public virtual IEnumerator trophyBack(Vector3 clickPoint)
	{
		if (ScreenCalibrate.screenChange != null)
		{
			loader = ((GameObject)(Instantiate(ScreenCalibrate.screenChange, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			loader.transform.parent= cam.gameObject.transform;
		}
		Instantiate(clickSound, clickPoint, Quaternion.identity);
		yield return new WaitForSeconds(0.5f);
		if (ScreenCalibrate.screenChange != null)
			loader.transform.parent = null;
		ScreenCalibrate.async = Application.LoadLevelAsync("Scene - Farm");
	}
	
	/// <summary>
	/// Cycles PlayStyle 0, 1, 2, back to 0 and shows the matching sprite; any other stored value is
	/// left unchanged.
	/// </summary>
	public virtual void ControlType()
	{
		if (PlayerPrefs.GetInt("PlayStyle") == 0)
		{
			PlayerPrefs.SetInt("PlayStyle", 1);
			controlSprite.sprite = controls2;
		}
		else if (PlayerPrefs.GetInt("PlayStyle") == 1)
		{
			PlayerPrefs.SetInt("PlayStyle", 2);
			controlSprite.sprite = controls3;
		}
		else if (PlayerPrefs.GetInt("PlayStyle") == 2)
		{
			PlayerPrefs.SetInt("PlayStyle", 0);
			controlSprite.sprite = controls1;
		}
	}
	
	/// <summary>
	/// Pause sets timeScale to 0.00001 rather than 0, so scaled waits still advance very slowly;
	/// the 0.1 threshold tells paused from running in the loaders of this class. Audio pauses with
	/// the listener.
	/// </summary>
	public virtual void goPause()
	{
		if (!(Time.timeScale <= 0.1f))
		{
			Time.timeScale = 0.00001f;
			pauseScreen.SetActive(true);
			AudioListener.pause = true;
		}
		else
		{
			Time.timeScale = 1;
			pauseScreen.SetActive(false);
			AudioListener.pause = false;
		}
	}
	
	/// <summary>
	/// Waits 0.5 real seconds, paused or not, then quits the application.
	/// </summary>
	public virtual IEnumerator goExit()
	{
		if (!(Time.timeScale <= 0.1f))
			yield return new WaitForSeconds(0.5f);
		else
			yield return new WaitForSeconds(0.000005f);
		Application.Quit();
	}
	
	/// <summary>
	/// Finds the present holder by its scene name, keeps it in present and hides it; pressing
	/// Unlock then animates this object.
	/// </summary>
	public virtual void findPresent()
	{
		present = GameObject.Find("Present Holder 1");
		present.SetActive(false);
	}
	
	/// <summary>
	/// Opens the stats sub-panel by sliding this GameObject to a fixed x and z at the camera's
	/// height; whichOne makes Escape slide back through statsBack.
	/// </summary>
	public virtual IEnumerator stats()
	{
		whichOne = true;
		yield return new WaitForSeconds(0.1f);
		gameObject.transform.DOMove(new Vector3(11.26f, cam.transform.position.y, -9.15f), 0.5f).SetEase(Ease.OutQuad);
	}
	
	/// <summary>
	/// Shrinks the conversion panel with a back ease over 0.5 s, then disables it.
	/// </summary>
	public virtual IEnumerator EndConversion()
	{
		whichOne = false;
		conversion2.transform.DOScale(new Vector3(0, 0, 0), 0.5f).SetEase(Ease.InBack);
		yield return new WaitForSeconds(0.5f);
		conversion2.SetActive(false);
	}
	
	/// <summary>
	/// Shrinks the coin shop over 0.5 s, then destroys it.
	/// </summary>
	public virtual IEnumerator EndIAP()
	{
		IAPGuy.transform.DOScale(new Vector3(0, 0, 0), 0.5f).SetEase(Ease.InBack);
		yield return new WaitForSeconds(0.5f);
		DestroyObject(IAPGuy);
	}
	
	/// <summary>
	/// Slides back to the main settings view and clears whichOne.
	/// </summary>
	public virtual IEnumerator statsBack()
	{
		whichOne = false;
		yield return new WaitForSeconds(0.1f);
		gameObject.transform.DOMove(new Vector3(3.3f, cam.transform.position.y, -6.01f), 0.5f).SetEase(Ease.OutQuad);
	}
	
	/// <summary>
	/// Opens the controls sub-panel like stats, at another fixed position.
	/// </summary>
	public virtual IEnumerator Controls()
	{
		whichOne = true;
		yield return new WaitForSeconds(0.1f);
		gameObject.transform.DOMove(new Vector3(-6.83f, cam.transform.position.y, -2.01f), 0.5f).SetEase(Ease.OutQuad);
	}
	
	/// <summary>
	/// Loads the unlock scene after a fixed 0.5 s scaled wait.
	/// </summary>
	public virtual IEnumerator unlock()
	{
		if (ScreenCalibrate.screenChange != null)
		{
			loader = ((GameObject)(Instantiate(ScreenCalibrate.screenChange, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			loader.transform.parent= cam.gameObject.transform;
		}
		yield return new WaitForSeconds(0.5f);
		if (ScreenCalibrate.screenChange != null)
			loader.transform.parent = null;
		ScreenCalibrate.async = Application.LoadLevelAsync("Unlock");
	}
	
	/// <summary>
	/// Starts a coin purchase by index: 1 to 3 and 5 buy the product named in each branch after 0.5
	/// s, through the Android billing helper or, in iOS mode, the iOS purchase manager; 4 spawns
	/// the coin shop panel in front of the camera without waiting. Other values do nothing.
	/// </summary>
	public virtual IEnumerator buyer(int x)
	{
		if (!ScreenCalibrate.iosMode)
		{
			if (x == 1)
			{
				yield return new WaitForSeconds(0.5f);
				GameBillingManagerExample.purchase("100coins");
			}
			else if (x == 2)
			{
				yield return new WaitForSeconds(0.5f);
				GameBillingManagerExample.purchase("500coins");
			}
			else if (x == 3)
			{
				yield return new WaitForSeconds(0.5f);
				GameBillingManagerExample.purchase("1000coins");
			}
			else if (x == 4)
			{
				// The panel is parented to the camera, pushed 10 units along its local z, and kept
				// in IAPGuy so Escape and Exit IAP can close it.
				IAPGuy = ((GameObject)(Instantiate(buyCoins, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
				IAPGuy.transform.parent = cam.gameObject.transform;
				Vector3 guyPos = IAPGuy.transform.localPosition;
				guyPos.z = IAPGuy.transform.localPosition.z + 10;
				IAPGuy.transform.localPosition = guyPos;
			}
			else if (x == 5)
			{
				yield return new WaitForSeconds(0.5f);
				GameBillingManagerExample.purchase("specialcoins");
			}
		}
		else
		if (x == 1)
		{
			// The iOS branches mirror the Android ones with the same product names.
			yield return new WaitForSeconds(0.5f);
			ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("100coins");
		}
		else if (x == 2)
		{
			yield return new WaitForSeconds(0.5f);
			ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("500coins");
		}
		else if (x == 3)
		{
			yield return new WaitForSeconds(0.5f);
			ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("1000coins");
		}
		else if (x == 4)
		{
			IAPGuy = ((GameObject)(Instantiate(buyCoins, cam.gameObject.transform.position, Quaternion.Euler(16.85825f, 21.53902f, 0))));
			IAPGuy.transform.parent = cam.gameObject.transform;
			Vector3 guyPos = IAPGuy.transform.localPosition;
			guyPos.z = IAPGuy.transform.localPosition.z + 10;
			IAPGuy.transform.localPosition = guyPos;
		}
		else if (x == 5)
		{
			yield return new WaitForSeconds(0.5f);
			ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("specialcoins");
			// In iOS mode, buying the special offer also hides the offer panel 0.5 s later.
			StartCoroutine(noBuySpecial());
		}
	}
	
	/// <summary>
	/// Restores earlier iOS purchases after a 0.5 s wait.
	/// </summary>
	public virtual IEnumerator iOSRestore()
	{
		yield return new WaitForSeconds(0.5f);
		ISN_Singleton<IOSInAppPurchaseManager>.Instance.RestorePurchases();
	}
	
	/// <summary>
	/// For x from 1 to 37, buys the product character_x after a 0.5 s wait on the platform chosen
	/// by iosMode; other values wait and buy nothing.
	/// </summary>
	public virtual IEnumerator buyer2(int x)
	{
		if (!ScreenCalibrate.iosMode)
		{
			yield return new WaitForSeconds(0.5f);
			if (x == 1)
				GameBillingManagerExample.purchase("character_1");
			if (x == 2)
				GameBillingManagerExample.purchase("character_2");
			if (x == 3)
				GameBillingManagerExample.purchase("character_3");
			if (x == 4)
				GameBillingManagerExample.purchase("character_4");
			if (x == 5)
				GameBillingManagerExample.purchase("character_5");
			if (x == 6)
				GameBillingManagerExample.purchase("character_6");
			if (x == 7)
				GameBillingManagerExample.purchase("character_7");
			if (x == 8)
				GameBillingManagerExample.purchase("character_8");
			if (x == 9)
				GameBillingManagerExample.purchase("character_9");
			if (x == 10)
				GameBillingManagerExample.purchase("character_10");
			if (x == 11)
				GameBillingManagerExample.purchase("character_11");
			if (x == 12)
				GameBillingManagerExample.purchase("character_12");
			if (x == 13)
				GameBillingManagerExample.purchase("character_13");
			if (x == 14)
				GameBillingManagerExample.purchase("character_14");
			if (x == 15)
				GameBillingManagerExample.purchase("character_15");
			if (x == 16)
				GameBillingManagerExample.purchase("character_16");
			if (x == 17)
				GameBillingManagerExample.purchase("character_17");
			if (x == 18)
				GameBillingManagerExample.purchase("character_18");
			if (x == 19)
				GameBillingManagerExample.purchase("character_19");
			if (x == 20)
				GameBillingManagerExample.purchase("character_20");
			if (x == 21)
				GameBillingManagerExample.purchase("character_21");
			if (x == 22)
				GameBillingManagerExample.purchase("character_22");
			if (x == 23)
				GameBillingManagerExample.purchase("character_23");
			if (x == 24)
				GameBillingManagerExample.purchase("character_24");
			if (x == 25)
				GameBillingManagerExample.purchase("character_25");
			if (x == 26)
				GameBillingManagerExample.purchase("character_26");
			if (x == 27)
				GameBillingManagerExample.purchase("character_27");
			if (x == 28)
				GameBillingManagerExample.purchase("character_28");
			if (x == 29)
				GameBillingManagerExample.purchase("character_29");
			if (x == 30)
				GameBillingManagerExample.purchase("character_30");
			if (x == 31)
				GameBillingManagerExample.purchase("character_31");
			if (x == 32)
				GameBillingManagerExample.purchase("character_32");
			if (x == 33)
				GameBillingManagerExample.purchase("character_33");
			if (x == 34)
				GameBillingManagerExample.purchase("character_34");
			if (x == 35)
				GameBillingManagerExample.purchase("character_35");
			if (x == 36)
				GameBillingManagerExample.purchase("character_36");
			if (x == 37)
				GameBillingManagerExample.purchase("character_37");
		}
		else
		{
			yield return new WaitForSeconds(0.5f);
			if (x == 1)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_1");
			if (x == 2)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_2");
			if (x == 3)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_3");
			if (x == 4)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_4");
			if (x == 5)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_5");
			if (x == 6)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_6");
			if (x == 7)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_7");
			if (x == 8)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_8");
			if (x == 9)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_9");
			if (x == 10)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_10");
			if (x == 11)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_11");
			if (x == 12)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_12");
			if (x == 13)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_13");
			if (x == 14)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_14");
			if (x == 15)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_15");
			if (x == 16)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_16");
			if (x == 17)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_17");
			if (x == 18)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_18");
			if (x == 19)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_19");
			if (x == 20)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_20");
			if (x == 21)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_21");
			if (x == 22)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_22");
			if (x == 23)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_23");
			if (x == 24)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_24");
			if (x == 25)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_25");
			if (x == 26)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_26");
			if (x == 27)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_27");
			if (x == 28)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_28");
			if (x == 29)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_29");
			if (x == 30)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_30");
			if (x == 31)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_31");
			if (x == 32)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_32");
			if (x == 33)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_33");
			if (x == 34)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_34");
			if (x == 35)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_35");
			if (x == 36)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_36");
			if (x == 37)
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct("character_37");
		}
	}
	
	/// <summary>
	/// Applies the selected conversion: deducts the coins and adds 10 XP per coin to the current
	/// animal's saved total at once, then animates bar, labels and knob one 10-XP step per coin
	/// with slowly growing waits, and finally runs evolve if a tier was newly reached.
	/// </summary>
	public virtual IEnumerator doConversion()
	{
		// Starts from the in-memory XP of the shown animal, not from the saved key updated below.
		var currentXP = whichAnimalEveryTime.xpAmount;
		// Knob distance per step, so after conversion steps the knob reaches x 0. When conversion
		// is 0 the loop below is skipped, so this value and waitTime go unused.
		var amountToMove = convertSlider.transform.localPosition.x / conversion;
		// Waits grow linearly from 0.005 s to 0.025 s. For 10 coins waitTime is 0.002 and the
		// waits run 0.007, 0.009 up to 0.025, about 0.16 s in all; for 100 coins about 1.51 s.
		var waitTime = 0.02f / conversion;
		var newWaitTime = 0.005f;
		myAudio2.Play();
		// Records tiers reached before converting: 2000 or more sets stopSecond, 1000 to 1999 sets
		// stopFirst. With both flags clear, 800 XP plus 50 coins ends at 1300 and evolves; 1200
		// plus 30 coins ends at 1500 and does not.
		if (currentXP >= 2000)
			stopSecond = true;
		if (currentXP < 2000 && currentXP >= 1000)
			stopFirst= true;
		// Coins and XP are saved before the animation runs, so leaving mid-animation keeps the
		// result.
		PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - conversion);
		var addedXP = conversion * 10;
		// The saved XP key is chosen by the Animal index, 0 to 37.
		if (PlayerPrefs.GetInt("Animal") == 0)
			PlayerPrefs.SetInt("goatXP", PlayerPrefs.GetInt("goatXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 1)
			PlayerPrefs.SetInt("cowXP", PlayerPrefs.GetInt("cowXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 2)
			PlayerPrefs.SetInt("pigXP", PlayerPrefs.GetInt("pigXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 3)
			PlayerPrefs.SetInt("narwhalXP", PlayerPrefs.GetInt("narwhalXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 4)
			PlayerPrefs.SetInt("penguinXP", PlayerPrefs.GetInt("penguinXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 5)
			PlayerPrefs.SetInt("sheepXP", PlayerPrefs.GetInt("sheepXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 6)
			PlayerPrefs.SetInt("polarBearXP", PlayerPrefs.GetInt("polarBearXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 7)
			PlayerPrefs.SetInt("snakeXP", PlayerPrefs.GetInt("snakeXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 8)
			PlayerPrefs.SetInt("horseXP", PlayerPrefs.GetInt("horseXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 9)
			PlayerPrefs.SetInt("chickenXP", PlayerPrefs.GetInt("chickenXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 10)
			PlayerPrefs.SetInt("wolfXP", PlayerPrefs.GetInt("wolfXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 11)
			PlayerPrefs.SetInt("batXP", PlayerPrefs.GetInt("batXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 12)
			PlayerPrefs.SetInt("crabXP", PlayerPrefs.GetInt("crabXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 13)
			PlayerPrefs.SetInt("cucumberXP", PlayerPrefs.GetInt("cucumberXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 14)
			PlayerPrefs.SetInt("dinosaurXP", PlayerPrefs.GetInt("dinosaurXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 15)
			PlayerPrefs.SetInt("elephantXP", PlayerPrefs.GetInt("elephantXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 16)
			PlayerPrefs.SetInt("goldfishXP", PlayerPrefs.GetInt("goldfishXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 17)
			PlayerPrefs.SetInt("llamaXP", PlayerPrefs.GetInt("llamaXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 18)
			PlayerPrefs.SetInt("mummyXP", PlayerPrefs.GetInt("mummyXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 19)
			PlayerPrefs.SetInt("onionXP", PlayerPrefs.GetInt("onionXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 20)
			PlayerPrefs.SetInt("pumpkinXP", PlayerPrefs.GetInt("pumpkinXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 21)
			PlayerPrefs.SetInt("redpandaXP", PlayerPrefs.GetInt("redpandaXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 22)
			PlayerPrefs.SetInt("skeletonXP", PlayerPrefs.GetInt("skeletonXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 23)
			PlayerPrefs.SetInt("spiderXP", PlayerPrefs.GetInt("spiderXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 24)
			PlayerPrefs.SetInt("squidXP", PlayerPrefs.GetInt("squidXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 25)
			PlayerPrefs.SetInt("squirrelXP", PlayerPrefs.GetInt("squirrelXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 26)
			PlayerPrefs.SetInt("tomatoXP", PlayerPrefs.GetInt("tomatoXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 27)
			PlayerPrefs.SetInt("turtleXP", PlayerPrefs.GetInt("turtleXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 28)
			PlayerPrefs.SetInt("walrusXP", PlayerPrefs.GetInt("walrusXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 29)
			PlayerPrefs.SetInt("zombieXP", PlayerPrefs.GetInt("zombieXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 30)
			PlayerPrefs.SetInt("loliXP", PlayerPrefs.GetInt("loliXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 31)
			PlayerPrefs.SetInt("tigerXP", PlayerPrefs.GetInt("tigerXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 32)
			PlayerPrefs.SetInt("ratXP", PlayerPrefs.GetInt("ratXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 33)
			PlayerPrefs.SetInt("ladpenguinXP", PlayerPrefs.GetInt("ladpenguinXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 34)
			PlayerPrefs.SetInt("catXP", PlayerPrefs.GetInt("catXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 35)
			PlayerPrefs.SetInt("dogXP", PlayerPrefs.GetInt("dogXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 36)
			PlayerPrefs.SetInt("ghostXP", PlayerPrefs.GetInt("ghostXP") + addedXP);
		else if (PlayerPrefs.GetInt("Animal") == 37)
			PlayerPrefs.SetInt("giraffeXP", PlayerPrefs.GetInt("giraffeXP") + addedXP);
		if (!(conversion == 0))
			for (var i = conversion; i > 0; i--)
			{
				// Each step adds 10 XP and redraws the bar with x = XP / next threshold × 0.984.
				currentXP += 10;
				if (currentXP >= 1000 && currentXP < 2000)
				{
					neededXP = 2000;
					Vector3 barScale = charaXPBarTransform.localScale;
					// At 1500 XP the bar is 1500 / 2000 × 0.984 = 0.738 and the label reads
					// 1500-2000.
					barScale.x = (currentXP / 2000f) * 0.984f;
					charaXPBarTransform.localScale = barScale;
					for (var j = 0; j < 5; j++)
						textCharaXP[j].text = currentXP.ToString("f0") + "-" + neededXP.ToString("f0");
				}
				else if (currentXP < 1000)
				{
					neededXP = 1000;
					Vector3 lowBarScale = charaXPBarTransform.localScale;
					// At 500 XP the bar is 0.492 and the label reads 500-1000.
					lowBarScale.x = (currentXP / 1000f) * 0.984f;
					charaXPBarTransform.localScale = lowBarScale;
					for (var k = 0; k < 5; k++)
						textCharaXP[k].text = currentXP.ToString("f0") + "-" + neededXP.ToString("f0");
				}
				else
				{
					// From 2000 XP the bar stays full at 0.984 and the label shows the XP alone.
					Vector3 maxBarScale = charaXPBarTransform.localScale;
					maxBarScale.x = 0.984f;
					charaXPBarTransform.localScale = maxBarScale;
					for (var l = 0; l < 5; l++)
						textCharaXP[l].text = currentXP.ToString("f0");
				}
				// The XP preview counts down while the character XP counts up.
				xpAmount -= 10;
				for (var m = 0; m < 5; m++)
					textXP[m].text = xpAmount.ToString("f0");
				Vector3 sliderPos = convertSlider.transform.localPosition;
				sliderPos.x = convertSlider.transform.localPosition.x - amountToMove;
				convertSlider.transform.localPosition = sliderPos;
				newWaitTime += waitTime;
				yield return new WaitForSeconds(newWaitTime);
				// Re-arming a 0.2 s cooldown after each step blocks presses for the whole
				// animation and 0.2 s after it.
				stopper = 0.2f;
			}
		// Writes the animated total back so the next conversion starts from it.
		whichAnimalEveryTime.xpAmount = currentXP;
		conversion = 0;
		myAudio2.Stop();
		// Reloads originalCoins from the reduced balance for the next knob use.
		originalCoins = PlayerPrefs.GetInt("coins");
		// Evolves on reaching 2000 unless already there, or on reaching 1000 to 1999 unless
		// already there; a jump from below 1000 to 2000 or more runs a single evolve at the higher
		// tier.
		if (currentXP >= 2000 && !stopSecond)
			StartCoroutine(evolve(currentXP));
		else if (currentXP < 2000 && currentXP >= 1000 && !stopFirst)
			StartCoroutine(evolve(currentXP));
		// Notifies the camera (xpCheck) and coinTexter2 (checker) by SendMessage.
		cam.gameObject.SendMessage("xpCheck");
		coinTexter2.SendMessage("checker");
	}
	
	/// <summary>
	/// Plays the evolution: darkens the screen, enlarges and moves the character, makes it hop
	/// three times along splines with Z tilts, spawns stars and flashes white, then turns on the
	/// tier's look (turnOnFancy2 from 2000 XP, turnOnFancy otherwise) with its congratulation
	/// banner.
	/// </summary>
	public virtual IEnumerator evolve(int xp)
	{
		// Scale and position are saved so DestroyEvolve can put the character back.
		originalScale2 = charaHolder.transform.localScale;
		originalPos2 = charaHolder.transform.localPosition;
		blackOut.SetActive(true);
		whiteOut.SetActive(true);
		// A 10 s cooldown blocks input until the end of the sequence clears it, about 2.1 s later.
		stopper = 10;
		yield return new WaitForSeconds(0.1f);
		charaRotate.SendMessage("stopRotate");
		LeanTween.alpha(blackOut, 1, 0.5f);
		LeanTween.scale(charaHolder, new Vector3(1.65f, 1.65f, 1.65f), 0.5f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.moveLocal(charaHolder, new Vector3(0.03f, -0.76f, -2.57f), 0.5f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.rotate(charaRotate, new Vector3(0, 70, 0), 0.5f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.5f);
		myAudio.PlayOneShot(charaFancy);
		// Each hop is a five-point spline out from the origin and back, peaking at y 1, then 1.5,
		// then 0.5.
		LeanTween.moveSplineLocal(charaHolder, new Vector3[]{
			new Vector3(0, 0, 0),
			new Vector3(0.03f, -0.76f, -2.57f),
			new Vector3(0.03f, 1f, -2.57f),
			new Vector3(0.03f, -0.76f, -2.57f),
			new Vector3(0, 0, 0)
		}, 0.7f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.rotateZ(charaRotate, -25, 0.35f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.35f);
		LeanTween.rotateZ(charaRotate, 0, 0.35f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.35f);
		LeanTween.moveSplineLocal(charaHolder, new Vector3[]{
			new Vector3(0, 0, 0),
			new Vector3(0.03f, -0.76f, -2.57f),
			new Vector3(0.03f, 1.5f, -2.57f),
			new Vector3(0.03f, -0.76f, -2.57f),
			new Vector3(0, 0, 0)
		}, 0.7f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.rotateZ(charaRotate, 50, 0.35f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.35f);
		LeanTween.rotateZ(charaRotate, 0, 0.35f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.35f);
		LeanTween.moveSplineLocal(charaHolder, new Vector3[]{
			new Vector3(0, 0, 0),
			new Vector3(0.03f, -0.76f, -2.57f),
			new Vector3(0.03f, 0.5f, -2.57f),
			new Vector3(0.03f, -0.76f, -2.57f),
			new Vector3(0, 0, 0)
		}, 0.7f).setEase(LeanTweenType.easeOutQuad);
		Instantiate(stars, new Vector3(charaHolder.transform.position.x, charaHolder.transform.position.y + 1, charaHolder.transform.position.z - 0.4f), Quaternion.Euler(0, 0, 0));
		LeanTween.alpha(whiteOut, 1, 0.1f);
		yield return new WaitForSeconds(0.1f);
		if (xp >= 2000)
		{ 
			charaHolder.BroadcastMessage("turnOnFancy2");
			congrats2.SetActive(true);
		}
		else
		{
			charaHolder.BroadcastMessage("turnOnFancy");
			congrats.SetActive(true);
		}
		LeanTween.alpha(whiteOut, 0, 0.1f);
		// Input is released here, while the banner stays up until the Blackout Convert button runs
		// DestroyEvolve.
		stopper = 0;
		charaRotate.SendMessage("startRotate");
		cam.gameObject.SendMessage("statusTime");
	}
	
	/// <summary>
	/// Undoes evolve: tweens the character back to the saved scale and position, fades the
	/// blackout, slides both banners down 3 units, then disables them.
	/// </summary>
	public virtual IEnumerator DestroyEvolve()
	{
		LeanTween.scale(charaHolder, originalScale2, 0.5f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.moveLocal(charaHolder, originalPos2, 0.5f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.alpha(blackOut, 0, 0.5f);
		LeanTween.moveLocal(congrats, new Vector3(congrats.transform.localPosition.x, congrats.transform.localPosition.y - 3, congrats.transform.localPosition.z), 0.5f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.moveLocal(congrats2, new Vector3(congrats2.transform.localPosition.x, congrats2.transform.localPosition.y - 3, congrats2.transform.localPosition.z), 0.5f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.5f);
		blackOut.SetActive(false);
		whiteOut.SetActive(false);
		congrats.SetActive(false);
		congrats2.SetActive(false);
		// The banners move back up 3 units after being hidden, so the next evolve shows them in
		// their original place.
		Vector3 congratsPos = congrats.transform.localPosition;
		congratsPos.y = congrats.transform.localPosition.y + 3;
		congrats.transform.localPosition = congratsPos;
		Vector3 congrats2Pos = congrats2.transform.localPosition;
		congrats2Pos.y = congrats2.transform.localPosition.y + 3;
		congrats2.transform.localPosition = congrats2Pos;
	}
	
	/// <summary>
	/// Adds 500 coins at once, then after 0.5 s asks everything under the main camera, and this
	/// object, to refresh coin displays.
	/// </summary>
	public virtual IEnumerator freeCoins()
	{
		PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 500);
		yield return new WaitForSeconds(0.5f);
		Camera.main.gameObject.BroadcastMessage("checker");
		checker();
	}
	
	/// <summary>
	/// Refreshes originalCoins and the five coin labels from PlayerPrefs, only on screens flagged
	/// selectScreen.
	/// </summary>
	public virtual void checker()
	{
		if (selectScreen)
		{
			originalCoins = PlayerPrefs.GetInt("coins");
			for (var i = 0; i < 5; i++)
				textCoins[i].text = originalCoins.ToString("f0");
		}
	}
	
	/// <summary>
	/// A good rating swaps to the rate2 panel without marking the game as rated.
	/// </summary>
	public virtual IEnumerator starGood()
	{
		yield return new WaitForSeconds(0.5f);
		rate.SetActive(false);
		rate2.SetActive(true);
		rate3.SetActive(false);
	}
	
	/// <summary>
	/// A bad rating shows rate3 and saves rated as 1.
	/// </summary>
	public virtual IEnumerator starBad()
	{
		yield return new WaitForSeconds(0.5f);
		rate.SetActive(false);
		rate2.SetActive(false);
		rate3.SetActive(true);
		PlayerPrefs.SetInt("rated", 1);
	}
	
	/// <summary>
	/// Declining closes all three rating panels and also saves rated as 1.
	/// </summary>
	public virtual IEnumerator noRate()
	{
		yield return new WaitForSeconds(0.5f);
		rate.SetActive(false);
		rate2.SetActive(false);
		rate3.SetActive(false);
		PlayerPrefs.SetInt("rated", 1);
	}
	
	/// <summary>
	/// Hides the special offer panel after 0.5 s.
	/// </summary>
	public virtual IEnumerator noBuySpecial()
	{
		yield return new WaitForSeconds(0.5f);
		specialOffer.SetActive(false);
	}
	
	/// <summary>
	/// Opens the store page for the platform chosen by iosMode, then shows rate3, saves rated as 1
	/// and grants 150 coins.
	/// </summary>
	public virtual IEnumerator Rate()
	{
		yield return new WaitForSeconds(0.3f);
		if (ScreenCalibrate.iosMode)
			Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_STORE_ID");
		else
			Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID");
		yield return new WaitForSeconds(0.2f);
		rate.SetActive(false);
		rate2.SetActive(false);
		rate3.SetActive(true);
		PlayerPrefs.SetInt("rated", 1);
		PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 150);
	}
	
	/// <summary>
	/// Hides the quests notice 0.5 s after it is tapped.
	/// </summary>
	public virtual IEnumerator clearQuester()
	{
		yield return new WaitForSeconds(0.5f);
		quester.SetActive(false);
	}
	
	/// <summary>
	/// Hides the tutorial 0.5 s after it is tapped.
	/// </summary>
	public virtual IEnumerator clearTutorial()
	{
		yield return new WaitForSeconds(0.5f);
		tutorial.SetActive(false);
	}
}
