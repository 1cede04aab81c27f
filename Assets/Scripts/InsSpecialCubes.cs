/*
 * On enable, hides the first six entries of allObjects and re-parents the one at index whichOne
 * under myTransform. Start caches the parent transform and then calls reset, which has an empty
 * body.
 */
using UnityEngine;

[System.Serializable]
public class InsSpecialCubes : MonoBehaviour {

	public GameObject newIns;
	public GameObject rock;
	public GameObject cake;
	public GameObject brokenCube;
	public GameObject coin;
	public GameObject water;
	public GameObject lava;

	[System.NonSerialized]
	public static int cakeCount;
	public bool stopMe;

	public Transform myTransform;
	public Transform parentTransform;

	public int maxAmount;

	public GameObject[] allObjects;

	public int whichOne;

    void OnEnable()
	{
		// allObjects needs at least six entries; a whichOne outside 0 to 5 re-parents nothing.
		for (int i = 0; i < 6; i++)
		{
			allObjects[i].SetActive(false);
			if (whichOne == i)
				allObjects[i].transform.parent = myTransform;
		}
    }


    void Start ()
    {
        // myTransform must already have a parent when Start runs.
        parentTransform = myTransform.parent.transform;
		reset ();
	}

	public void reset()
	{

				
	}
}
