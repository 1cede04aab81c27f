/*
 * Reads one character's stored XP, chosen by whichOne, and sets this object's x scale as a
 * progress bar at most 0.984 wide.
 */
using UnityEngine;

[System.Serializable]
public class XPBars : MonoBehaviour {
	/// <summary>
	/// Values 0 to 37 each select one XP key; any other value leaves animalXP at its current value.
	/// </summary>
	public int whichOne;
	public int animalXP;
	void Start() {
		xpBar();
	}
	/// <summary>
	/// Called only from Start, so the bar shows the XP read when the object started.
	/// </summary>
	void xpBar() {
		if (whichOne == 0)animalXP = PlayerPrefs.GetInt("goatXP");
		else if (whichOne == 1)animalXP = PlayerPrefs.GetInt("cowXP");
		else if (whichOne == 2)animalXP = PlayerPrefs.GetInt("pigXP");
		else if (whichOne == 3)animalXP = PlayerPrefs.GetInt("narwhalXP");
		else if (whichOne == 4)animalXP = PlayerPrefs.GetInt("penguinXP");
		else if (whichOne == 5)animalXP = PlayerPrefs.GetInt("sheepXP");
		else if (whichOne == 6)animalXP = PlayerPrefs.GetInt("polarBearXP");
		else if (whichOne == 7)animalXP = PlayerPrefs.GetInt("snakeXP");
		else if (whichOne == 8)animalXP = PlayerPrefs.GetInt("horseXP");
		else if (whichOne == 9)animalXP = PlayerPrefs.GetInt("chickenXP");
		else if (whichOne == 10)animalXP = PlayerPrefs.GetInt("wolfXP");
		else if (whichOne == 11)animalXP = PlayerPrefs.GetInt("batXP");
		else if (whichOne == 12)animalXP = PlayerPrefs.GetInt("crabXP");
		else if (whichOne == 13)animalXP = PlayerPrefs.GetInt("cucumberXP");
		else if (whichOne == 14)animalXP = PlayerPrefs.GetInt("dinosaurXP");
		else if (whichOne == 15)animalXP = PlayerPrefs.GetInt("elephantXP");
		else if (whichOne == 16)animalXP = PlayerPrefs.GetInt("goldfishXP");
		else if (whichOne == 17)animalXP = PlayerPrefs.GetInt("llamaXP");
		else if (whichOne == 18)animalXP = PlayerPrefs.GetInt("mummyXP");
		else if (whichOne == 19)animalXP = PlayerPrefs.GetInt("onionXP");
		else if (whichOne == 20)animalXP = PlayerPrefs.GetInt("pumpkinXP");
		else if (whichOne == 21)animalXP = PlayerPrefs.GetInt("redpandaXP");
		else if (whichOne == 22)animalXP = PlayerPrefs.GetInt("skeletonXP");
		else if (whichOne == 23)animalXP = PlayerPrefs.GetInt("spiderXP");
		else if (whichOne == 24)animalXP = PlayerPrefs.GetInt("squidXP");
		else if (whichOne == 25)animalXP = PlayerPrefs.GetInt("squirrelXP");
		else if (whichOne == 26)animalXP = PlayerPrefs.GetInt("tomatoXP");
		else if (whichOne == 27)animalXP = PlayerPrefs.GetInt("turtleXP");
		else if (whichOne == 28)animalXP = PlayerPrefs.GetInt("walrusXP");
		else if (whichOne == 29)animalXP = PlayerPrefs.GetInt("zombieXP");
		else if (whichOne == 30)animalXP = PlayerPrefs.GetInt("loliXP");
		else if (whichOne == 31)animalXP = PlayerPrefs.GetInt("tigerXP");
		else if (whichOne == 32)animalXP = PlayerPrefs.GetInt("ratXP");
		else if (whichOne == 33)animalXP = PlayerPrefs.GetInt("ladpenguinXP");
		else if (whichOne == 34)animalXP = PlayerPrefs.GetInt("catXP");
		else if (whichOne == 35)animalXP = PlayerPrefs.GetInt("dogXP");
		else if (whichOne == 36)animalXP = PlayerPrefs.GetInt("ghostXP");
		else if (whichOne == 37)animalXP = PlayerPrefs.GetInt("giraffeXP");
		// Below 1000 the bar fills toward 1000. Example: 500 XP gives 500/1000 × 0.984 = 0.492.
		if (animalXP < 1000)
		{
			float scaleX = animalXP/1000f * 0.984f;
			Vector3 scale = this.gameObject.transform.localScale;
			scale.x = scaleX;
			this.gameObject.transform.localScale = scale;
		}
		else if (animalXP >= 1000 && animalXP < 2000)
		{
			// From 1000 to 1999 the bar measures against 2000, so it drops from nearly full to
			// half at 1000. Example: 1500 gives 0.738.
			float scaleX = animalXP/2000f * 0.984f;
			Vector3 scale = this.gameObject.transform.localScale;
			scale.x = scaleX;
			this.gameObject.transform.localScale = scale;
		}
		else {
			// At 2000 or more the bar is fixed at full width. In every band only x changes; y and
			// z keep their scale.
			float scaleX = 0.984f;
			Vector3 scale = this.gameObject.transform.localScale;
			scale.x = scaleX;
		this.gameObject.transform.localScale = scale; }

	}
}
