/*
 * Counts how many of 38 unlock flags in PlayerPrefs equal 1 and shows one of three buttons:
 * button3 once all 38 are unlocked, otherwise button1 with at least 150 stored coins and button2
 * with fewer.
 */
using UnityEngine;

[System.Serializable]
public class WhichButton : MonoBehaviour {
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public int unlockCounter;

	void Start () {
		// A missing key reads as 0 and counts as locked; only a stored value of exactly 1 adds to
		// the counter.
		if (PlayerPrefs.GetInt("goatUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("cowUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("pigUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("narwhalUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("penguinUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("sheepUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("polarBearUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("snakeUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("horseUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("chickenUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("wolfUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("batUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("crabUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("cucumberUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("dinosaurUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("elephantUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("goldfishUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("llamaUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("mummyUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("onionUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("pumpkinUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("redpandaUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("skeletonUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("spiderUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("squidUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("squirrelUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("tomatoUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("turtleUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("walrusUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("zombieUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("loliUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("tigerUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("ratUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("ladpenguinUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("catUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("dogUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("ghostUnlocked") == 1) unlockCounter++;
		if (PlayerPrefs.GetInt("giraffeUnlocked") == 1) unlockCounter++;
		// 37 is one below the 38 flags, so button3 needs every flag. Example: 37 unlocked with 120
		// coins shows button2. Start only activates a button and never hides the others.
		if (unlockCounter <= 37) { if (PlayerPrefs.GetInt("coins") >= 150) button1.SetActive(true); else button2.SetActive(true); }
		else button3.SetActive(true);
	}
	/// <summary>
	/// Reuses the count made in Start without rereading the unlock flags, and sets button1 and
	/// button2 opposite to each other so a change in coins swaps which one shows. The button3
	/// branch only activates.
	/// </summary>
	void RecheckCoins() {
		if (unlockCounter <= 37) {
			if (PlayerPrefs.GetInt("coins") >= 150) { button1.SetActive(true); button2.SetActive(false); }
			else { button2.SetActive(true); button1.SetActive(false); }
		}
		else button3.SetActive(true);
	}
}
