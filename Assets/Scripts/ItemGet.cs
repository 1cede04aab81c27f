/*
 * With whichOne 0, shows either the cake or the ice cream at random and hides the other; the
 * component then removes itself in every case.
 */
using UnityEngine;

[System.Serializable]
public class ItemGet : MonoBehaviour {

	public int whichOne;
	public int chooser;

	public GameObject cake;
	public GameObject iceCream;

	void OnEnable()
	{
		if (whichOne == 0)
		{
			cake.SetActive(false);
			iceCream.SetActive(false);
			// The integer upper bound is exclusive, so the result is 1 or 2.
			chooser = Random.Range(1,3);
			if (chooser == 1)
				cake.SetActive(true);
			else if (chooser == 2)
				iceCream.SetActive(true);
		}
		Destroy(this);
	}
}
