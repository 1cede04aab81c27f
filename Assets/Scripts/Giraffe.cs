/*
 * Pulses the object's local z scale with LeanTween: Start shrinks z by amount over one second,
 * then ScaleUpLoop and ScaleDownLoop alternate, each easing for one second before handing over,
 * with three restarting the up step. Each target is taken from localScale when its step starts;
 * for example, with amount 0.2 and a starting z of 1, z runs roughly 0.8, 1.0, 0.8 and so on.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Giraffe : MonoBehaviour
{
	public Transform myTransform;
	public float amount;
	public virtual IEnumerator Start ()
	{
		myTransform = gameObject.transform;
		LeanTween.scale(gameObject, new Vector3(myTransform.localScale.x, myTransform.localScale.y, myTransform.localScale.z - amount), 1).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(1);
		StartCoroutine(ScaleUpLoop());
	}
	
	public virtual IEnumerator ScaleUpLoop ()
	{
		LeanTween.scale(gameObject, new Vector3(myTransform.localScale.x, myTransform.localScale.y, myTransform.localScale.z + amount), 1).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(1);
		// Each step starts the next as a fresh coroutine and then ends, so the chain runs until
		// the GameObject is deactivated or destroyed, without nesting.
		StartCoroutine(ScaleDownLoop());
	}
	
	public virtual IEnumerator ScaleDownLoop ()
	{
		LeanTween.scale(gameObject, new Vector3(myTransform.localScale.x, myTransform.localScale.y, myTransform.localScale.z - amount), 1).setEase(LeanTweenType.easeInOutQuad);
		yield return new WaitForSeconds(1);
		three();
	}
	
	public virtual void three ()
	{
		StartCoroutine(ScaleUpLoop());
	}
	
	public virtual void Main ()
	{
	}
}
