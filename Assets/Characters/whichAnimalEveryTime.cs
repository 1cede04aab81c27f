/*
 * Each time this object is enabled, it hides every character object, then shows the one that
 * matches the saved "Animal" index and loads that character's saved XP from PlayerPrefs. The XP
 * picks a tier. At 1000 or more, a "turnOnFancy" message is broadcast to this object and its
 * children; at 2000 or more, "turnOnFancy2" is sent instead. The XP is then copied to a static
 * field, drawn as the x-scale of a bar, and written as text into five text meshes.
 */
using UnityEngine;
using DG.Tweening;

[System.Serializable]
public class whichAnimalEveryTime : MonoBehaviour
{
	/// <summary>
	/// Holds the selected character's XP. If the saved index matches no branch, it keeps its
	/// previous value, because nothing resets it before the chain runs.
	/// </summary>
	public int animalXP;
	public bool waiter;
	/// <summary>
	/// These are character objects assigned in the inspector. Every one must be set, because
	/// OnEnable calls SetActive on each and would throw on a missing reference.
	/// </summary>
	public GameObject goat;
	public GameObject cow;
	public GameObject pig;
	public GameObject narwhal;
	public GameObject penguin;
	public GameObject sheep;
	public GameObject polarBear;
	public GameObject snake;
	public GameObject horse;
	public GameObject chicken;
	public GameObject wolf;
	public GameObject bat;
	public GameObject crab;
	public GameObject cucumber;
	public GameObject dinosaur;
	public GameObject elephant;
	public GameObject goldfish;
	public GameObject llama;
	public GameObject mummy;
	public GameObject onion;
	public GameObject pumpkin;
	public GameObject redpanda;
	public GameObject skeleton;
	public GameObject spider;
	public GameObject squid;
	public GameObject squirrel;
	public GameObject tomato;
	public GameObject turtle;
	public GameObject walrus;
	public GameObject zombie;
	public GameObject loli;
	public GameObject tiger;
	public GameObject rat;
	public GameObject ladpenguin;
	public GameObject cat;
	public GameObject dog;
	public GameObject ghost;
	public GameObject giraffe;
	/// <summary>
	/// This object is hidden in OnEnable but never shown again by this component.
	/// </summary>
	public GameObject fancy;
	/// <summary>
	/// The bar whose x-scale shows progress. The value .984 is the full width used by every branch
	/// that sizes it.
	/// </summary>
	public Transform charaXPBarTransform;
	/// <summary>
	/// Needs at least five elements, since the loop writes to indices 0 through 4.
	/// </summary>
	public TextMesh[] textCharaXP;
	/// <summary>
	/// A static copy of the current XP, shared by every instance and readable without a reference
	/// to this component; it is overwritten on each enable.
	/// </summary>
	public static int xpAmount;

	public void OnEnable() {

		// Hiding everything first means only the chosen character is visible afterwards, even when
		// the object is re-enabled after the saved choice has changed.
		giraffe.SetActive(false);
		ghost.SetActive(false);
		dog.SetActive(false);
		cat.SetActive(false);
		ladpenguin.SetActive(false);
		rat.SetActive(false);
		tiger.SetActive(false);
		loli.SetActive(false);
		zombie.SetActive(false);
		walrus.SetActive(false);
		turtle.SetActive(false);
		tomato.SetActive(false);
		squirrel.SetActive(false);
		squid.SetActive(false);
		spider.SetActive(false);
		skeleton.SetActive(false);
		redpanda.SetActive(false);
		pumpkin.SetActive(false);
		onion.SetActive(false);
		mummy.SetActive(false);
		llama.SetActive(false);
		goldfish.SetActive(false);
		elephant.SetActive(false);
		dinosaur.SetActive(false);
		cucumber.SetActive(false);
		crab.SetActive(false);
		bat.SetActive(false);
		wolf.SetActive(false);
		chicken.SetActive(false);
		horse.SetActive(false);
		snake.SetActive(false);
		polarBear.SetActive(false);
		sheep.SetActive(false);
		penguin.SetActive(false);
		narwhal.SetActive(false);
		pig.SetActive(false);
		cow.SetActive(false);
		goat.SetActive(false);
		fancy.SetActive (false);

		// PlayerPrefs.GetInt returns 0 for a missing key, so the goat is the default. Handled
		// indices run from 0 to 37; any other value shows no character. Each XP key also reads as
		// 0 if it was never saved.
		if (PlayerPrefs.GetInt ("Animal") == 0) {
			goat.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("goatXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 1) {
			cow.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("cowXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 2) {
			pig.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("pigXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 3) {
			narwhal.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("narwhalXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 4) {
			penguin.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("penguinXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 5) {
			sheep.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("sheepXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 6) {
			polarBear.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("polarBearXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 7) {
			snake.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("snakeXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 8) {
			horse.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("horseXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 9) {
			chicken.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("chickenXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 10) {
			wolf.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("wolfXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 11) {
			bat.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("batXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 12) {
			crab.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("crabXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 13) {
			cucumber.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("cucumberXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 14) {
			dinosaur.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("dinosaurXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 15) {
			elephant.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("elephantXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 16) {
			goldfish.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("goldfishXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 17) {
			llama.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("llamaXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 18) {
			mummy.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("mummyXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 19) {
			onion.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("onionXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 20) {
			pumpkin.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("pumpkinXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 21) {
			redpanda.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("redpandaXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 22) {
			skeleton.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("skeletonXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 23) {
			spider.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("spiderXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 24) {
			squid.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("squidXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 25) {
			squirrel.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("squirrelXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 26) {
			tomato.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("tomatoXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 27) {
			turtle.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("turtleXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 28) {
			walrus.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("walrusXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 29) {
			zombie.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("zombieXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 30) {
			loli.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("loliXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 31) {
			tiger.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("tigerXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 32) {
			rat.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("ratXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 33) {
			ladpenguin.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("ladpenguinXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 34) {
			cat.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("catXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 35) {
			dog.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("dogXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 36) {
			ghost.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("ghostXP");
		}  else if (PlayerPrefs.GetInt ("Animal") == 37) {
			giraffe.SetActive (true);
			animalXP = PlayerPrefs.GetInt ("giraffeXP");
		}

		// The tiers are tested from the top down, so only one message is sent. BroadcastMessage
		// calls the named method on every component of this object and its children, and logs an
		// error if no component has it.
		if (animalXP >= 2000) {
			this.gameObject.BroadcastMessage ("turnOnFancy2");
		} else if (animalXP >= 1000) {
			this.gameObject.BroadcastMessage ("turnOnFancy");
		}

		xpAmount = animalXP;

		// The bar fills relative to the first tier's cap. For example, 500 XP gives 500 / 1000 *
		// .984 = .492.
		if (animalXP < 1000) { //less than 1000 xp
			float animalXPF = animalXP;
			float maxXP = 1000f;
			float xpPercentage = ((animalXPF / maxXP) * .984f);
			Vector3 tempScale = charaXPBarTransform.localScale;
			tempScale.x = xpPercentage;
			charaXPBarTransform.localScale = tempScale;
		} else if (animalXP < 2000) { //less than 2000 xp
			float animalXPF = animalXP;
			float maxXP = 2000f;
			float xpPercentage = ((animalXPF / maxXP) * .984f);
			Vector3 tempScale = charaXPBarTransform.localScale;
			tempScale.x = xpPercentage;
			charaXPBarTransform.localScale = tempScale;

		} else {
			// At 2000 XP or more, the bar is pinned at full width whatever the XP value.
			float maxWidth = .984f;
			Vector3 tempScale = charaXPBarTransform.localScale;
			tempScale.x = maxWidth;
			charaXPBarTransform.localScale = tempScale;
		}
			
		int counter;
		  
		// Writes the same string to all five text meshes. For example, 800 gives "800-1000", 1500
		// gives "1500-2000", and 2500 gives "2500" with no upper bound shown.
		for (counter = 0; counter < 5; counter++) {
			if (animalXP < 1000) {
				textCharaXP [counter].text = animalXP.ToString ("f0") + "-1000";
			} else if (animalXP < 2000) {
				textCharaXP [counter].text = animalXP.ToString ("f0") + "-2000";
			} else if (animalXP >= 2000) {
				textCharaXP [counter].text = animalXP.ToString ("f0");
			}
		}
	}
}
