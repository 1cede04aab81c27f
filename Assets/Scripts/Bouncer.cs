using UnityEngine;
using System.Collections;

using System.Collections.Generic;

/// <summary>
/// Pulses the object's scale between .5 and .75 forever, .5 seconds up and 1 second back, until
/// stoppit is called.
/// </summary>
[System.Serializable]
public class Bouncer : MonoBehaviour
{
    /// <summary>
    /// Disabling stops the coroutines, so the scale is reset here and each re-enable restarts the
    /// loop from the smallest size.
    /// </summary>
    public void OnEnable()
    {
        //smallest
        gameObject.transform.localScale = new Vector3(.5f, .5f, .5f);
        //goes to first bounce
        StartCoroutine(bounce1());
    }

    //-----------------------------------------smallest to largest-------------------------

    public IEnumerator bounce1()
    {
        //bounces to normal +-25%
        LeanTween.scale(gameObject, new Vector3(.75f, .75f, .75f), .5f).setEase(LeanTweenType.easeOutBounce);
        //waiting for lean
        yield return new WaitForSeconds(.5f);
        //goes into the next bounce phase
        bounce2();
    }

    //starts the next bounce thing so we don't have to wait for everything to finish and have a bank of waitforseconds taking up space and causing bugs
    public void bounce2()
    {
        StartCoroutine(bounce3());
    }

    //-----------------------------------------largest to smallest-------------------------

    public IEnumerator bounce3()
    {
        //going back to normal size
        LeanTween.scale(gameObject, new Vector3(.5f, .5f, .5f), 1).setEase(LeanTweenType.easeInOutQuad);
        //waiting for lean
        yield return new WaitForSeconds(1);
        //starting bounce thing over and restarting it
        StartCoroutine(bounce1());
    }

    //called in sodaobject to stop the bounce since it doesn't get turned off ever
    public void stoppit()
    {
        // Destroying only this component stops the coroutines but not a running tween or the
        // object, so the tweens are cancelled first.
        LeanTween.cancel(gameObject);
        Object.Destroy(this);
    }
}
