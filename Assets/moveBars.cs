/*
 * Runs once when the object starts. It places the object using camera bounds saved in PlayerPrefs,
 * choosing the case by whichOne, and then removes the component. Start is a coroutine so that case
 * 5 can wait for the camera first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class moveBars : MonoBehaviour
{
    public int whichOne;
    public GameObject mover;
    public Camera cam;
	public virtual IEnumerator Start()
	{float screenHeight = Screen.height;
		float screenWidth = Screen.width;
		// At 4:3 (1024x768) the amount is 0. At 1136x640 it is (1 - 0.5634/0.75) * 1.2 ≈ 0.30, and
		// it grows as the screen gets wider.
		float amount = (1 - ((screenHeight / screenWidth) / 0.75f))*1.2f;
		if (whichOne == 1)
		{
			float p = PlayerPrefs.GetFloat("camTop") + amount;
			Vector3 w = transform.localPosition;
            w.y = p;
            transform.localPosition = w;
		}
		if (whichOne == 2)
		{
			float p2 = PlayerPrefs.GetFloat("camBottom");
			Vector3 w2 = transform.localPosition;
            w2.y = p2;
			transform.localPosition = w2;
			// Case 2 alone also moves mover under the camera, so it follows the camera afterwards.
			mover.transform.parent = cam.transform;
		}
		if (whichOne == 3)
		{
            float p2 = PlayerPrefs.GetFloat("camBottom") - amount;
			Vector3 w2 = transform.localPosition;
			w2.y = p2;
			transform.localPosition = w2;
		}
		if(whichOne == 4)
		{
            float p = PlayerPrefs.GetFloat("camTop");
			Vector3 w = transform.localPosition;
            w.y = p;
            transform.localPosition = w;
		}
	    if(whichOne == 5)
        {
            // Only case 5 waits, for 0.2 seconds, before reading the camera.
            yield return new WaitForSeconds(0.2f);
            amount = Camera.main.ViewportToWorldPoint(new Vector3(1,0,0)).x;
            // This is the distance from the fixed x of -6.263 to the camera's right viewport edge
            // in world space.
            amount = Mathf.Abs(-6.263f - amount);
            print(amount);
            float p = transform.position.x + amount;
            Vector3 w = transform.position;
            w.x = p;
            transform.position = w;
        }
		// This removes only this component, not the GameObject, and it runs for every whichOne
		// value.
		Destroy(this);
	}  
	
	public virtual void Main() { }
}
