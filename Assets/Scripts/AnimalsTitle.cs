using UnityEngine;
using System.Collections;

[System.Serializable]
public class AnimalsTitle : MonoBehaviour
{
    //our object
    public Transform myTransform;
    public float amount;
    public bool doit;

    //getting the transform
    public void Start()
    {
        myTransform = gameObject.transform;
        // The coroutine stops at its first wait, so the starting angle below is set before two()
        // first reads eulerAngles.
        StartCoroutine(one());

        if (doit == false)
        {
            //choose a random angle to start at
            int whichAngle = Random.Range(0, 3);
            if (whichAngle == 0)
            {
                //copy our transform's eulerangles (which are a list of xyz coordinates for where the object is facing) then move it and store it in our transform's eulerangles
                Vector3 newRot = myTransform.eulerAngles;
                newRot.z = 90;
                myTransform.eulerAngles = newRot;
            }
            else if (whichAngle == 1)
            {
                Vector3 newRot = myTransform.eulerAngles;
                newRot.z = 180;
                myTransform.eulerAngles = newRot;
            }
            else if (whichAngle == 2)
            {
                Vector3 newRot = myTransform.eulerAngles;
                newRot.z = 270;
                myTransform.eulerAngles = newRot;
            }
        }
    }

    /// <summary>
    /// One cycle lasts this delay plus twice amount; with amount 0.5 that is 1.5 to 3 seconds.
    /// </summary>
    public IEnumerator one()
    {
        //waiting for a random amount of time
        yield return new WaitForSeconds(Random.Range(0.5f, 2));
        //next function
        StartCoroutine(two());
    }

    public IEnumerator two()
    {
        //randomly determine which direction to move right then left
        int whichOne = Random.Range(0, 2);
        //up
        LeanTween.moveLocal(gameObject, new Vector3(myTransform.position.x, myTransform.position.y + .25f, myTransform.position.z), amount).setEase(LeanTweenType.easeOutQuad);
        //skip this if it's the flying fishes
        if (doit == false)
        {
            if (whichOne == 0)
                LeanTween.rotate(gameObject, new Vector3(myTransform.eulerAngles.x, myTransform.eulerAngles.y, myTransform.eulerAngles.z + 45), amount);
            else
                LeanTween.rotate(gameObject, new Vector3(myTransform.eulerAngles.x, myTransform.eulerAngles.y, myTransform.eulerAngles.z - 45), amount);
        }
        //waiting for leantweens
        yield return new WaitForSeconds(amount);
        //down
        LeanTween.moveLocal(gameObject, new Vector3(myTransform.position.x, myTransform.position.y - .25f, myTransform.position.z), amount).setEase(LeanTweenType.easeOutQuad);
        //skip this if it's the flying fishes
        if (doit == false)
        {
            if (whichOne == 0)
                LeanTween.rotate(gameObject, new Vector3(myTransform.eulerAngles.x, myTransform.eulerAngles.y, myTransform.eulerAngles.z - 45), amount);
            else
                LeanTween.rotate(gameObject, new Vector3(myTransform.eulerAngles.x, myTransform.eulerAngles.y, myTransform.eulerAngles.z + 45), amount);
        }
        //waiting for leantweens
        yield return new WaitForSeconds(amount);
        //next function
        three();
    }

    //goes back to first thing then starts over
    public void three()
    {
        // Each pass starts a fresh coroutine, so the motion repeats until the GameObject is
        // deactivated or destroyed.
        StartCoroutine(one());
    }
}
