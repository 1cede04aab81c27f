/*
 * Sways this object sideways with LeanTween until stoppit is called. Each tween moves 0.25 units
 * from the current position over one second, then the next coroutine starts, so the object swings
 * between its start position and 0.25 units to the left.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Title : MonoBehaviour
{
	public Transform myTransform;

	public void OnEnable ()
	{
		// Starts on each enable, so enabling the object again while a loop is running adds a
		// second loop.
		StartCoroutine (first());
	}

	public IEnumerator first ()
	{
		LeanTween.moveLocal (gameObject, new Vector3(myTransform.localPosition.x - 0.25f, myTransform.localPosition.y, myTransform.localPosition.z), 1).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(1f);
		StartCoroutine (StepRight());
	}

	public IEnumerator StepRight ()
	{
		LeanTween.moveLocal (gameObject, new Vector3(myTransform.localPosition.x + 0.25f, myTransform.localPosition.y, myTransform.localPosition.z), 1).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(1f);
		StartCoroutine (StepLeftAgain());
	}

	public IEnumerator StepLeftAgain ()
	{
		LeanTween.moveLocal (gameObject, new Vector3(myTransform.localPosition.x - 0.25f, myTransform.localPosition.y, myTransform.localPosition.z), 1).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(1f);
		// Loops through three back to StepRight, which alternates with StepLeftAgain indefinitely.
		three();
	}

	public void three ()
	{
		StartCoroutine (StepRight());
	}


	public void stoppit()
	{
		// Cancels the running tweens; destroying this component also stops its coroutine chain.
		LeanTween.cancel(gameObject);
		Destroy (this);
	}
	
	public void Main ()
	{
	}
}
