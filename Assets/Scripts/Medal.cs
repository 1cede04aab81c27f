/*
 * Rocks the object back and forth about its Z axis with LeanTween. OnEnable tilts it to amount,
 * then SpinBackward and SpinForward hand off to each other, the latter through three, in an
 * endless loop of one-second swings between -amount and amount.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Medal : MonoBehaviour
{
	public float amount;

	public Medal()
	{
	}

	public virtual void OnEnable()
	{
		LeanTween.rotateZ(gameObject, amount, 0.5f).setEase(LeanTweenType.easeInOutQuad);
		StartCoroutine_Auto(SpinBackward());
	}

	public virtual IEnumerator SpinBackward()
	{
		LeanTween.rotateZ(gameObject, -amount, 1).setEase(LeanTweenType.easeInOutQuad);
		// Waits as long as the one-second tween, so the next swing begins as this one ends.
		yield return new WaitForSeconds(1);
		StartCoroutine_Auto(SpinForward());
	}

	public virtual IEnumerator SpinForward()
	{
		LeanTween.rotateZ(gameObject, amount, 1).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(1);
		three();
	}

	public virtual void three()
	{
		StartCoroutine_Auto(SpinBackward());
	}

	public virtual void Main()
	{
	}
}
