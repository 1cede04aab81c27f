/*
 * Scrolls the renderer's main texture offset each frame, moving it horizontally when whichOne is
 * set and diagonally otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureScroll : MonoBehaviour
{
	public float scrollSpeed;
	public Renderer rend;
	public float offset;
	public bool whichOne;

	/// <summary>
	/// Sets the default speed of 0.5 texture units per second, which the Inspector can override.
	/// </summary>
	public TextureScroll ()
	{
		scrollSpeed = 0.5f;
	}

	public void Start ()
	{
		rend = GetComponent<Renderer> ();
	}

	public void Update ()
	{
		if (whichOne) {
			offset += (Time.deltaTime * scrollSpeed);
			// Accessing rend.material creates a per-object material instance, so other objects
			// sharing the material don't scroll.
			rend.material.SetTextureOffset ("_MainTex", new Vector2 (offset, 0f));
		} else {
			offset += (Time.deltaTime * scrollSpeed);
			rend.material.SetTextureOffset ("_MainTex", new Vector2 (offset, offset));
		}
	}

	public void Main ()
	{
	}
}
