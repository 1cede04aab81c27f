/*
 * Shows one of nine tip objects at random when the scene starts.
 */
using System;
using UnityEngine;

[Serializable]
public class Tips : MonoBehaviour
{
	public GameObject tip1;
	public GameObject tip2;
	public GameObject tip3;
	public GameObject tip4;
	public GameObject tip5;
	public GameObject tip6;
	public GameObject tip7;
	public GameObject tip8;
	public GameObject tip9;
	public static bool readyAgain;

	public void Start ()
	{
		// The static flag is reset to true on each Start.
		readyAgain = true;
		// The integer overload excludes 10, so one of tip1 to tip9 is activated.
		int whichTip = UnityEngine.Random.Range(1, 10);
		if (whichTip == 1)
		{
			tip1.SetActive(true);
		}
		if (whichTip == 2)
		{
			tip2.SetActive(true);
		}
		if (whichTip == 3)
		{
			tip3.SetActive(true);
		}
		if (whichTip == 4)
		{
			tip4.SetActive(true);
		}
		if (whichTip == 5)
		{
			tip5.SetActive(true);
		}
		if (whichTip == 6)
		{
			tip6.SetActive(true);
		}
		if (whichTip == 7)
		{
			tip7.SetActive(true);
		}
		if (whichTip == 8)
		{
			tip8.SetActive(true);
		}
		if (whichTip == 9)
		{
			tip9.SetActive(true);
		}
	}

	public void Main ()
	{
	}
}
