/*
 * Animates the title away once and remembers that across scene loads. hide stops the two swaying
 * objects, slides them 5 units apart in z, fades three others out over one second, then destroys
 * all five and sets titleHidden. When the scene loads again, Start sees the flag and removes the
 * title immediately.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class TitleHide : MonoBehaviour
{
	/// <summary>
	/// Static, so it survives scene reloads until the application restarts.
	/// </summary>
	public static bool titleHidden;
	public GameObject object1;
	public GameObject object2;
	public GameObject object3;
	public GameObject object4;
	public GameObject object5;
	public GameObject title;

	public void Start ()
	{
		if (titleHidden) {
			Destroy (title);
		} else {
			title.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
	}

	public IEnumerator hide ()
	{
		// SendMessage calls stoppit on each object's components, for example Title, so their sway
		// tweens don't fight these moves.
		object1.SendMessage ("stoppit");
		object2.SendMessage ("stoppit");
		// The short wait gives stoppit's cancel and destroy time to take effect before new tweens
		// start.
		yield return new WaitForSeconds(0.05f);
		LeanTween.moveLocal(object1, new Vector3(object1.transform.localPosition.x, object1.transform.localPosition.y, object1.transform.localPosition.z - 5), 1).setEase(LeanTweenType.easeInBack);
		LeanTween.moveLocal(object2, new Vector3(object2.transform.localPosition.x, object2.transform.localPosition.y, object2.transform.localPosition.z + 5), 1).setEase(LeanTweenType.easeInBack);
		LeanTween.alpha(object3, 0, 1);
		LeanTween.alpha(object4, 0, 1);
		LeanTween.alpha(object5, 0, 1);
		// Destroying the objects before the one-second tweens finish would cut them off.
		yield return new WaitForSeconds(1);

		Destroy (object1);
		Destroy (object2);
		Destroy (object3);
		Destroy (object4);
		Destroy (object5);
		titleHidden = true;
	}
	
	public void Main ()
	{
	}
}
