/*
 * When a scene starts, finds the "Screen Change(Clone)" overlay, parents it to this camera and
 * resizes it with the same 3.18 / orthographic size rule as LoadScreen. After a short wait it
 * broadcasts "leave" so every piece plays its exit. If no overlay exists, nothing happens.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class LoadScreenFinder : MonoBehaviour
{
	public Camera cam;

	public virtual IEnumerator Start()
	{
		GameObject loader = GameObject.Find("Screen Change(Clone)");
		if (loader != null)
		{
			loader.transform.position = gameObject.transform.position;
			loader.transform.parent = gameObject.transform;
			cam = GetComponent<Camera>();
			float scale = 3.18f / cam.orthographicSize;
			loader.transform.localScale = new Vector3(1 / scale, 1 / scale, 1 / scale);
			// A brief wait before the broadcast, so the exit runs after the reparenting has been
			// applied.
			yield return new WaitForSeconds(0.002f);
			loader.BroadcastMessage("leave");
		}
	}
}
