/*
 * Animates one piece of a screen-transition overlay, with whichOne choosing its role. Role 0
 * resizes to the main camera's orthographic size. Role 1 slides in as soon as it starts. Role 2
 * drops in after 0.05 seconds and role 3 rotates upright after 0.15 seconds, both timed with
 * unscaled time in Update. The leave coroutine plays the matching exit tween for each role, and
 * donerActive raises doner after a delay.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class LoadScreen : MonoBehaviour
{
	public int whichOne;

	public float timer;

	public bool done;

	public bool doner;

	public int checker;

	public virtual void Start()
	{
		if (whichOne == 0)
		{
			GameObject cameraObject = GameObject.Find("Main Camera");
			Camera mainCamera = cameraObject.GetComponent<Camera>();
			// The overlay is sized for an orthographic size of 3.18. Example: a size of 6.36 gives
			// scale 0.5, so the object is scaled by 2.
			float scale = 3.18f / mainCamera.orthographicSize;
			gameObject.transform.localScale = new Vector3(1 / scale, 1 / scale, 1 / scale);
		}
		if (whichOne == 1) gameObject.transform.DOLocalMove(new Vector3(gameObject.transform.localPosition.x, 1.67f, gameObject.transform.localPosition.z), 0.4f).SetEase(Ease.OutQuad);
	}

	public virtual void Update()
	{
		if (!done)
		{
			timer += Time.unscaledDeltaTime;
			// Setting done stops Update from accumulating time and from starting the tween again
			// on later frames.
			if (!(timer < 0.05f) && whichOne == 2)
			{
				gameObject.transform.DOLocalMove(new Vector3(gameObject.transform.localPosition.x, -8.45f, gameObject.transform.localPosition.z), 0.4f).SetEase(Ease.OutBack);
				done = true;
			}
			// checker stays above 0 after the first rotation, which blocks a repeat even if done
			// were cleared.
			if (!(timer < 0.15f) && whichOne == 3 && checker == 0)
			{
				gameObject.transform.DOLocalRotate(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.OutBack);
				done = true;
				checker++;
			}
		}
	}

	/// <summary>
	/// LoadScreenFinder calls this by name through BroadcastMessage; pieces whose whichOne is 0 do
	/// nothing here.
	/// </summary>
	public virtual IEnumerator leave()
	{
		if (whichOne == 1)
		{
			yield return new WaitForSeconds(0.15f);
			gameObject.transform.DOLocalMove(new Vector3(gameObject.transform.localPosition.x, 10.64f, gameObject.transform.localPosition.z), 0.3f).SetEase(Ease.InQuad);
			Tips.readyAgain = false;
		}
		else if (whichOne == 2)
		{
			yield return new WaitForSeconds(0.05f);
			gameObject.transform.DOLocalMove(new Vector3(gameObject.transform.localPosition.x, -10.82f, gameObject.transform.localPosition.z), 0.3f).SetEase(Ease.InBack);
		}
		else if (whichOne == 3)
		{
			// doner is cleared before the exit rotation, and only donerActive sets it again.
			doner = false;
			gameObject.transform.DOLocalRotate(new Vector3(0, 0, 90), 0.3f).SetEase(Ease.InBack);
		}
	}

	public virtual IEnumerator donerActive()
	{
		// When time is nearly stopped, a tiny wait replaces the 0.3 second delay.
		if (!(Time.timeScale <= 0.1f)) yield return new WaitForSeconds(0.3f);
		else yield return new WaitForSeconds(0.000003f);
		doner = true;
	}
}
