/*
 * Drives a screen calibration sequence whose step is stored in the PlayerPrefs key "ScreenSet2"
 * and is shared by several instances, each given a role by whichOne. Step 0 (role 0) grows the
 * camera's orthographic size, step 1 (role 1) lowers its object, and step 2 (role 2) raises its
 * object; each stops once its renderer becomes visible, stores a value and advances the step. At
 * step 3, role 2 may connect to Google Play and then loads "Scene - Farm" asynchronously. Start
 * also restores saved settings and seeds first-run defaults.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using DG.Tweening;

[Serializable]
public class ScreenCalibrate : MonoBehaviour
{
	public bool isVisible;
	public Camera cam;
	public int whichOne;
	public GameObject BGM;
	public bool justOnce;
	public GameObject screenChanger;
	/// <summary>
	/// Filled from screenChanger in Start.
	/// </summary>
	public static GameObject screenChange;

	public bool iosMode2;
	/// <summary>
	/// Copied from iosMode2 only by the instance with whichOne 1; other instances read whatever
	/// value was last assigned.
	/// </summary>
	public static bool iosMode;

	public bool PCMode2;
	public static bool PCMode;

	/// <summary>
	/// Set once load2 starts, so step 3 begins the scene load only once.
	/// </summary>
	public bool stopper;

	public static AsyncOperation async;

	public void Start ()
	{
		if (whichOne == 1) { iosMode = iosMode2; }
		if (whichOne == 1) { PCMode = PCMode2; }
		screenChange = screenChanger;
		DontDestroyOnLoad (BGM);
		Options.bgm = BGM;
		Application.targetFrameRate = 60;
		MainScript.bgm = BGM;
		if (iosMode) { GameCenterManager.Init (); }
		// With "Res" at 1 the stored size is halved, e.g. 1920x1080 becomes 960x540, fullscreen at
		// 60 Hz.
		if (PlayerPrefs.GetInt ("Res") == 1) {
			Screen.SetResolution ((int)(PlayerPrefs.GetInt ("width") * 0.5f), (int)(PlayerPrefs.GetInt ("height") * 0.5f), true, 60);
		}
		// On role 2, any step other than 3 restarts calibration at 0 and writes default settings.
		if (
			PlayerPrefs.GetInt ("ScreenSet2") != 3 && whichOne == 2) {
			PlayerPrefs.SetInt ("ScreenSet2", 0);
			PlayerPrefs.SetFloat ("volume", 1f);
			PlayerPrefs.SetInt ("width", Screen.width);
			PlayerPrefs.SetInt ("height", Screen.height);
			PlayerPrefs.SetInt ("bgm", 1);
			if (whichOne == 2) { BGM.SetActive (true); }
		}
		// Once calibration has finished, the saved camera size and volume are reapplied.
		if (PlayerPrefs.GetInt ("ScreenSet2") == 3 && whichOne == 2) {
			cam.orthographicSize = PlayerPrefs.GetFloat ("camSize");
			AudioListener.volume = PlayerPrefs.GetFloat ("volume");
		}
		// A missing key reads as 0, so this seeds first-run progress values.
		if (PlayerPrefs.GetInt ("currentLevel") == 0) {
			PlayerPrefs.SetInt ("currentLevel", 1);
			PlayerPrefs.SetInt ("goatUnlocked", 1);
			PlayerPrefs.SetString ("lastname", "Mr Goat");
			PlayerPrefs.SetFloat ("bouncy", 1.153817f);
			PlayerPrefs.SetInt ("TotalUnlocked", 1);
			PlayerPrefs.SetInt ("offerCounter", 2);
		}
	}

	public void Update ()
	{
		// Grows the view by 3 units per second until OnBecameVisible fires, then saves the size,
		// advances to step 1 and removes this component.
		if (PlayerPrefs.GetInt ("ScreenSet2") == 0 && whichOne == 0) {
			if (isVisible) {
				PlayerPrefs.SetFloat ("camSize", cam.orthographicSize);
				PlayerPrefs.SetInt ("ScreenSet2", 1);
				Destroy (this);
			} else {
				cam.orthographicSize += (Time.deltaTime * 3);
			}
		}
		if (PlayerPrefs.GetInt ("ScreenSet2") == 1 && whichOne == 1) {
			if (isVisible) {
				PlayerPrefs.SetFloat ("camTop", gameObject.transform.localPosition.y);
				PlayerPrefs.SetInt ("ScreenSet2", 2);
				Destroy (this);
			} else {
				gameObject.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y - (Time.deltaTime * 3f), gameObject.transform.position.z);
			}
		}
		// justOnce stops loadGoogle from being restarted while it runs; loadGoogle advances to
		// step 3 itself.
		if (PlayerPrefs.GetInt ("ScreenSet2") == 2 && whichOne == 2) {
			if (isVisible) {
				PlayerPrefs.SetFloat ("camBottom", gameObject.transform.localPosition.y);
				if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED && justOnce == false && iosMode == false) {
					StartCoroutine (loadGoogle ());
					justOnce = true;
				} else if (justOnce == false) {

					PlayerPrefs.SetInt ("ScreenSet2", 3);
				}
			} else {
				gameObject.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + (Time.deltaTime * 3f), gameObject.transform.position.z);
			}
		}
		if (PlayerPrefs.GetInt ("ScreenSet2") == 3 && whichOne == 2) {
			if (stopper == false) {
				if (PlayerPrefs.GetInt ("connected") == 1 && iosMode == false) {
					SA_Singleton<GooglePlayConnection>.instance.connect ();
					StartCoroutine (load2 ());
					stopper = true;
				} else {
					StartCoroutine (load2());
					stopper = true;
				}
			}
		}
	}

	/// <summary>
	/// Unity calls this when the renderer comes into view, which ends the motion in Update.
	/// </summary>
	public void OnBecameVisible ()
	{
		isVisible = true;
	}

	/// <summary>
	/// Tries to connect, records "connected" if that succeeded within one second, and advances to
	/// step 3 after a further 0.2 seconds.
	/// </summary>
	public IEnumerator loadGoogle ()
	{
		SA_Singleton<GooglePlayConnection>.instance.connect ();
		yield return new WaitForSeconds (1f);
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			PlayerPrefs.SetInt ("connected", 1);
		}
		yield return new WaitForSeconds (0.2f);
		PlayerPrefs.SetInt ("ScreenSet2", 3);
	}

	/// <summary>
	/// The load operation is kept in the static async field.
	/// </summary>
	public IEnumerator load2()
	{
		yield return new WaitForSeconds (0.5f);
		async = Application.LoadLevelAsync ("Scene - Farm");
		yield return async;
	}

	public void Main ()
	{
	}
}
