/*
 * Replaces every material slot on this object's renderer with newMaterial (golden) or newMaterial2
 * (silver).
 */
using System;
using UnityEngine;

[Serializable]
public class StandGolden : MonoBehaviour
{
	public Renderer myRend;
	public int x;
	public Material[] mats;
	public Material newMaterial;
	public Material newMaterial2;

	public void golden ()
	{
		myRend = gameObject.GetComponent<Renderer>();
		// Renderer.materials returns an array copy, so the edited array must be assigned back for
		// the change to take effect.
		mats = myRend.materials;
		for (x = 0; x < myRend.materials.Length; x++)
		{
			mats[x] = newMaterial;
			myRend.materials = mats;
		}
	}

	public void silver ()
	{
		myRend = gameObject.GetComponent<Renderer>();
		mats = myRend.materials;
		for (x = 0; x < myRend.materials.Length; x++)
		{
			mats[x] = newMaterial2;
			myRend.materials = mats;
		}
	}

	public void Main ()
	{
	}
}
