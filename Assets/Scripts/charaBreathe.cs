/*
 * Makes the character breathe by tweening its y scale below and above its starting height,
 * alternating Inhale and Exhale until MainScript.dead is set.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class charaBreathe : MonoBehaviour {
	public Transform myTransform;
	public float amount;
	public float speed;
	public static float multiplier;
	public float startY;

	IEnumerator Start () {
		MainScript.dead = false;
		if (speed == 0) speed = 1f;
		// Unless ScreenSet2 is 3, bouncy is forced to 2 before it is read, so the stored
		// multiplier applies only in that mode.
		if (PlayerPrefs.GetInt("ScreenSet2") != 3) PlayerPrefs.SetFloat("bouncy", 2);
		multiplier = PlayerPrefs.GetFloat("bouncy");
		myTransform = this.gameObject.transform;
		startY = myTransform.localScale.y;
		LeanTween.scale(this.gameObject, new Vector3(myTransform.localScale.x, startY - (amount * multiplier), myTransform.localScale.z), speed/multiplier).setEase(LeanTweenType.easeInOutQuad);
        // Each wait equals the tween's duration, so the next tween starts as the last ends.
        // Example: speed 1 with multiplier 2 gives half-second swings at double depth.
        yield return new WaitForSeconds(speed/multiplier);
		StartCoroutine(Inhale());
	}

	IEnumerator Inhale() {
		LeanTween.scale(this.gameObject, new Vector3(myTransform.localScale.x, startY + (amount * multiplier), myTransform.localScale.z), speed/multiplier).setEase(LeanTweenType.easeInOutQuad);
        yield return new WaitForSeconds(speed/multiplier);
		if (MainScript.dead == false) StartCoroutine(Exhale());
	}

	IEnumerator Exhale() {
		LeanTween.scale(this.gameObject, new Vector3(myTransform.localScale.x, startY - (amount * multiplier), myTransform.localScale.z), speed/multiplier).setEase(LeanTweenType.easeInOutQuad);
        yield return new WaitForSeconds(speed/multiplier);
		if (MainScript.dead == false) three();
	}

	void three() {
		StartCoroutine(Inhale());
	}
}
