/*
 * Shows the one character whose index (0 to 37) is saved under the PlayerPrefs key "Animal", and
 * hands its data to other scripts through static fields. Start runs as a coroutine. It hides the
 * goat and optionally waits. It then matches the saved index against a chain of branches, each of
 * which activates one GameObject, copies that character's four clips into MainScript.goat1 to
 * goat4 and loads its saved XP. The XP decides which fancy message is broadcast and is stored in
 * LevelScriptPause.animalXPPassed. Finally every character object whose index differs from the
 * saved one is destroyed.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;


[System.Serializable]


public class whichAnimal : MonoBehaviour {


	//	0 - 	goat


	public int	animalXP;
	/// <summary>
	/// When true, Start pauses for 0.2 seconds after hiding the goat and before choosing. When
	/// false, the whole selection finishes inside the Start call itself.
	/// </summary>
	public bool waiter;
	/// <summary>
	/// Each character below is a GameObject followed by four clips. Field order matches the index
	/// saved under "Animal", from goat at 0 to giraffe at 37, but Start uses hard-coded index
	/// constants, so reordering fields changes nothing. Adding a character means a new branch and a
	/// new Destroy line.
	/// </summary>
	public GameObject goat;
/// <summary>
/// Clips 1 to 4 of whichever character is selected go into MainScript.goat1 to goat4 in that order,
/// so these four slots never hold the goat's clips for any other index.
/// </summary>
public AudioClip soundgoat1;
public AudioClip soundgoat2;
public AudioClip soundgoat3;
public AudioClip soundgoat4;


	/// <summary>
	/// Index 1. Selecting it shows this object, copies soundcow1 to soundcow4 into the shared slots
	/// and reads cowXP.
	/// </summary>
	public GameObject cow;
public AudioClip soundcow1;
public AudioClip soundcow2;
public AudioClip soundcow3;
public AudioClip soundcow4;



	public GameObject pig;
public AudioClip soundpig1;
public AudioClip soundpig2;
public AudioClip soundpig3;
public AudioClip soundpig4;

	public GameObject narwhal;
public AudioClip soundnarwhal1;
public AudioClip soundnarwhal2;
public AudioClip soundnarwhal3;
public AudioClip soundnarwhal4;

public GameObject penguin;
public AudioClip soundpenguin1;
public AudioClip soundpenguin2;
public AudioClip soundpenguin3;
public AudioClip soundpenguin4;

public GameObject sheep;
public AudioClip soundsheep1;
public AudioClip soundsheep2;
public AudioClip soundsheep3;
public AudioClip soundsheep4;

/// <summary>
/// Index 6. Its XP key is written "polarBearXP" with a capital B, and PlayerPrefs needs the exact
/// string to find a stored value.
/// </summary>
public GameObject polarBear;
public AudioClip soundpolarBear1;
public AudioClip soundpolarBear2;
public AudioClip soundpolarBear3;
public AudioClip soundpolarBear4;

public GameObject snake;
public AudioClip soundsnake1;
public AudioClip soundsnake2;
public AudioClip soundsnake3;
public AudioClip soundsnake4;

public GameObject horse;
public AudioClip soundhorse1;
public AudioClip soundhorse2;
public AudioClip soundhorse3;
public AudioClip soundhorse4;

public GameObject chicken;
public AudioClip soundchicken1;
public AudioClip soundchicken2;
public AudioClip soundchicken3;
public AudioClip soundchicken4;

public GameObject wolf;
public AudioClip soundwolf1;
public AudioClip soundwolf2;
public AudioClip soundwolf3;
public AudioClip soundwolf4;

public GameObject bat;
public AudioClip soundbat1;
public AudioClip soundbat2;
public AudioClip soundbat3;
public AudioClip soundbat4;

public GameObject crab;
public AudioClip soundcrab1;
public AudioClip soundcrab2;
public AudioClip soundcrab3;
public AudioClip soundcrab4;

/// <summary>
/// Index 13. It is handled exactly like the animals around it.
/// </summary>
public GameObject cucumber;
public AudioClip soundcucumber1;
public AudioClip soundcucumber2;
public AudioClip soundcucumber3;
public AudioClip soundcucumber4;

public GameObject dinosaur;
public AudioClip sounddinosaur1;
public AudioClip sounddinosaur2;
public AudioClip sounddinosaur3;
public AudioClip sounddinosaur4;

public GameObject elephant;
public AudioClip soundelephant1;
public AudioClip soundelephant2;
public AudioClip soundelephant3;
public AudioClip soundelephant4;

public GameObject goldfish;
public AudioClip soundgoldfish1;
public AudioClip soundgoldfish2;
public AudioClip soundgoldfish3;
public AudioClip soundgoldfish4;

public GameObject llama;
public AudioClip soundllama1;
public AudioClip soundllama2;
public AudioClip soundllama3;
public AudioClip soundllama4;

public GameObject mummy;
public AudioClip soundmummy1;
public AudioClip soundmummy2;
public AudioClip soundmummy3;
public AudioClip soundmummy4;

public GameObject onion;
public AudioClip soundonion1;
public AudioClip soundonion2;
public AudioClip soundonion3;
public AudioClip soundonion4;

public GameObject pumpkin;
public AudioClip soundpumpkin1;
public AudioClip soundpumpkin2;
public AudioClip soundpumpkin3;
public AudioClip soundpumpkin4;

/// <summary>
/// Index 21. Its XP key is the all-lower-case "redpandaXP", unlike the polarBear key.
/// </summary>
public GameObject redpanda;
public AudioClip soundredpanda1;
public AudioClip soundredpanda2;
public AudioClip soundredpanda3;
public AudioClip soundredpanda4;

public GameObject skeleton;
public AudioClip soundskeleton1;
public AudioClip soundskeleton2;
public AudioClip soundskeleton3;
public AudioClip soundskeleton4;

public GameObject spider;
public AudioClip soundspider1;
public AudioClip soundspider2;
public AudioClip soundspider3;
public AudioClip soundspider4;

public GameObject squid;
public AudioClip soundsquid1;
public AudioClip soundsquid2;
public AudioClip soundsquid3;
public AudioClip soundsquid4;

public GameObject squirrel;
public AudioClip soundsquirrel1;
public AudioClip soundsquirrel2;
public AudioClip soundsquirrel3;
public AudioClip soundsquirrel4;

public GameObject tomato;
public AudioClip soundtomato1;
public AudioClip soundtomato2;
public AudioClip soundtomato3;
public AudioClip soundtomato4;

public GameObject turtle;
public AudioClip soundturtle1;
public AudioClip soundturtle2;
public AudioClip soundturtle3;
public AudioClip soundturtle4;

public GameObject walrus;
public AudioClip soundwalrus1;
public AudioClip soundwalrus2;
public AudioClip soundwalrus3;
public AudioClip soundwalrus4;

public GameObject zombie;
public AudioClip soundzombie1;
public AudioClip soundzombie2;
public AudioClip soundzombie3;
public AudioClip soundzombie4;


/// <summary>
/// Index 30. Its XP key is "loliXP".
/// </summary>
public GameObject loli;
public AudioClip soundloli1;
public AudioClip soundloli2;
public AudioClip soundloli3;
public AudioClip soundloli4;

public GameObject tiger;
public AudioClip soundtiger1;
public AudioClip soundtiger2;
public AudioClip soundtiger3;
public AudioClip soundtiger4;

public GameObject rat;
public AudioClip soundrat1;
public AudioClip soundrat2;
public AudioClip soundrat3;
public AudioClip soundrat4;

/// <summary>
/// Index 33. Its XP key is "ladpenguinXP"; this object is separate from the penguin at index 4.
/// </summary>
public GameObject ladpenguin;
public AudioClip soundladpenguin1;
public AudioClip soundladpenguin2;
public AudioClip soundladpenguin3;
public AudioClip soundladpenguin4;


public GameObject cat;
public AudioClip soundcat1;
public AudioClip soundcat2;
public AudioClip soundcat3;
public AudioClip soundcat4;

public GameObject dog;
public AudioClip sounddog1;
public AudioClip sounddog2;
public AudioClip sounddog3;
public AudioClip sounddog4;

public GameObject ghost;
public AudioClip soundghost1;
public AudioClip soundghost2;
public AudioClip soundghost3;
public AudioClip soundghost4;

/// <summary>
/// Index 37, the highest value Start handles. A saved value above it, or a negative one, selects no
/// character.
/// </summary>
public GameObject giraffe;
public AudioClip soundgiraffe1;
public AudioClip soundgiraffe2;
public AudioClip soundgiraffe3;
public AudioClip soundgiraffe4;


	// Use this for initialization
	public IEnumerator Start () {

	
		// Hidden first so the goat does not show during the optional wait. It is re-enabled below
		// only when index 0 is saved. No other character is touched until its branch or its
		// Destroy call.
		goat.SetActive (false);
		// The yield suspends only this coroutine. Until it resumes, MainScript's clips, animalXP
		// and LevelScriptPause.animalXPPassed have not yet been assigned by this script.
		if (waiter) yield return new WaitForSeconds (0.2f);	//	Т.К. анимация появления медальки запускается одновременно с этим скриптом.




		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved choice the goat branch
		// runs. Example: a saved 5 fails the tests for 0 to 4, activates sheep, copies its clips
		// and reads sheepXP. A value outside 0 to 37 enters no branch: nothing is activated, the
		// MainScript slots keep their previous clips, and animalXP is not reloaded.
		if (PlayerPrefs.GetInt ("Animal") == 0) {
			goat.SetActive (true);
			// Every branch writes these same four static slots, so later readers get the selected
			// character's sounds no matter which one it is.
			MainScript.goat1 = soundgoat1;
			MainScript.goat2 = soundgoat2;
			MainScript.goat3 = soundgoat3;
			MainScript.goat4 = soundgoat4;
			// A character that has never had XP saved reads 0 here, and then neither fancy message
			// below is sent.
			animalXP = PlayerPrefs.GetInt ("goatXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 1) {
			cow.SetActive (true);
			MainScript.goat1 = soundcow1;
			MainScript.goat2 = soundcow2;
			MainScript.goat3 = soundcow3;
			MainScript.goat4 = soundcow4;
			animalXP = PlayerPrefs.GetInt ("cowXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 2) {
			pig.SetActive (true);
			MainScript.goat1 = soundpig1;
			MainScript.goat2 = soundpig2;
			MainScript.goat3 = soundpig3;
			MainScript.goat4 = soundpig4;
			animalXP = PlayerPrefs.GetInt ("pigXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 3) {
			narwhal.SetActive (true);
			MainScript.goat1 = soundnarwhal1;
			MainScript.goat2 = soundnarwhal2;
			MainScript.goat3 = soundnarwhal3;
			MainScript.goat4 = soundnarwhal4;
			animalXP = PlayerPrefs.GetInt ("narwhalXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 4) {
			penguin.SetActive (true);
			MainScript.goat1 = soundpenguin1;
			MainScript.goat2 = soundpenguin2;
			MainScript.goat3 = soundpenguin3;
			MainScript.goat4 = soundpenguin4;
			animalXP = PlayerPrefs.GetInt ("penguinXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 5) {
			sheep.SetActive (true);
			MainScript.goat1 = soundsheep1;
			MainScript.goat2 = soundsheep2;
			MainScript.goat3 = soundsheep3;
			MainScript.goat4 = soundsheep4;
			animalXP = PlayerPrefs.GetInt ("sheepXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 6) {
			polarBear.SetActive (true);
			MainScript.goat1 = soundpolarBear1;
			MainScript.goat2 = soundpolarBear2;
			MainScript.goat3 = soundpolarBear3;
			MainScript.goat4 = soundpolarBear4;
			animalXP = PlayerPrefs.GetInt ("polarBearXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 7) {
			// Index 7. The key string "snakeXP" must match, character for character, whatever key
			// the XP was saved under.
			snake.SetActive (true);
			MainScript.goat1 = soundsnake1;
			MainScript.goat2 = soundsnake2;
			MainScript.goat3 = soundsnake3;
			MainScript.goat4 = soundsnake4;
			animalXP = PlayerPrefs.GetInt ("snakeXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 8) {
			horse.SetActive (true);
			MainScript.goat1 = soundhorse1;
			MainScript.goat2 = soundhorse2;
			MainScript.goat3 = soundhorse3;
			MainScript.goat4 = soundhorse4;
			animalXP = PlayerPrefs.GetInt ("horseXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 9) {
			chicken.SetActive (true);
			MainScript.goat1 = soundchicken1;
			MainScript.goat2 = soundchicken2;
			MainScript.goat3 = soundchicken3;
			MainScript.goat4 = soundchicken4;
			animalXP = PlayerPrefs.GetInt ("chickenXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 10) {
			wolf.SetActive (true);
			MainScript.goat1 = soundwolf1;
			MainScript.goat2 = soundwolf2;
			MainScript.goat3 = soundwolf3;
			MainScript.goat4 = soundwolf4;
			animalXP = PlayerPrefs.GetInt ("wolfXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 11) {
			bat.SetActive (true);
			MainScript.goat1 = soundbat1;
			MainScript.goat2 = soundbat2;
			MainScript.goat3 = soundbat3;
			MainScript.goat4 = soundbat4;
			animalXP = PlayerPrefs.GetInt ("batXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 12) {
			crab.SetActive (true);
			MainScript.goat1 = soundcrab1;
			MainScript.goat2 = soundcrab2;
			MainScript.goat3 = soundcrab3;
			MainScript.goat4 = soundcrab4;
			animalXP = PlayerPrefs.GetInt ("crabXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 13) {
			cucumber.SetActive (true);
			MainScript.goat1 = soundcucumber1;
			MainScript.goat2 = soundcucumber2;
			MainScript.goat3 = soundcucumber3;
			MainScript.goat4 = soundcucumber4;
			animalXP = PlayerPrefs.GetInt ("cucumberXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 14) {
			// Index 14. As in every branch, activation, clip copy and XP read happen together, so
			// the shown object and its sounds cannot disagree.
			dinosaur.SetActive (true);
			MainScript.goat1 = sounddinosaur1;
			MainScript.goat2 = sounddinosaur2;
			MainScript.goat3 = sounddinosaur3;
			MainScript.goat4 = sounddinosaur4;
			animalXP = PlayerPrefs.GetInt ("dinosaurXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 15) {
			elephant.SetActive (true);
			MainScript.goat1 = soundelephant1;
			MainScript.goat2 = soundelephant2;
			MainScript.goat3 = soundelephant3;
			MainScript.goat4 = soundelephant4;
			animalXP = PlayerPrefs.GetInt ("elephantXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 16) {
			goldfish.SetActive (true);
			MainScript.goat1 = soundgoldfish1;
			MainScript.goat2 = soundgoldfish2;
			MainScript.goat3 = soundgoldfish3;
			MainScript.goat4 = soundgoldfish4;
			animalXP = PlayerPrefs.GetInt ("goldfishXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 17) {
			llama.SetActive (true);
			MainScript.goat1 = soundllama1;
			MainScript.goat2 = soundllama2;
			MainScript.goat3 = soundllama3;
			MainScript.goat4 = soundllama4;
			animalXP = PlayerPrefs.GetInt ("llamaXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 18) {
			mummy.SetActive (true);
			MainScript.goat1 = soundmummy1;
			MainScript.goat2 = soundmummy2;
			MainScript.goat3 = soundmummy3;
			MainScript.goat4 = soundmummy4;
			animalXP = PlayerPrefs.GetInt ("mummyXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 19) {
			onion.SetActive (true);
			MainScript.goat1 = soundonion1;
			MainScript.goat2 = soundonion2;
			MainScript.goat3 = soundonion3;
			MainScript.goat4 = soundonion4;
			animalXP = PlayerPrefs.GetInt ("onionXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 20) {
			pumpkin.SetActive (true);
			MainScript.goat1 = soundpumpkin1;
			MainScript.goat2 = soundpumpkin2;
			MainScript.goat3 = soundpumpkin3;
			MainScript.goat4 = soundpumpkin4;
			animalXP = PlayerPrefs.GetInt ("pumpkinXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 21) {
			redpanda.SetActive (true);
			MainScript.goat1 = soundredpanda1;
			MainScript.goat2 = soundredpanda2;
			MainScript.goat3 = soundredpanda3;
			MainScript.goat4 = soundredpanda4;
			// Index 21. The read key is "redpandaXP" exactly as written here.
			animalXP = PlayerPrefs.GetInt ("redpandaXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 22) {
			skeleton.SetActive (true);
			MainScript.goat1 = soundskeleton1;
			MainScript.goat2 = soundskeleton2;
			MainScript.goat3 = soundskeleton3;
			MainScript.goat4 = soundskeleton4;
			animalXP = PlayerPrefs.GetInt ("skeletonXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 23) {
			spider.SetActive (true);
			MainScript.goat1 = soundspider1;
			MainScript.goat2 = soundspider2;
			MainScript.goat3 = soundspider3;
			MainScript.goat4 = soundspider4;
			animalXP = PlayerPrefs.GetInt ("spiderXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 24) {
			squid.SetActive (true);
			MainScript.goat1 = soundsquid1;
			MainScript.goat2 = soundsquid2;
			MainScript.goat3 = soundsquid3;
			MainScript.goat4 = soundsquid4;
			animalXP = PlayerPrefs.GetInt ("squidXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 25) {
			squirrel.SetActive (true);
			MainScript.goat1 = soundsquirrel1;
			MainScript.goat2 = soundsquirrel2;
			MainScript.goat3 = soundsquirrel3;
			MainScript.goat4 = soundsquirrel4;
			animalXP = PlayerPrefs.GetInt ("squirrelXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 26) {
			tomato.SetActive (true);
			MainScript.goat1 = soundtomato1;
			MainScript.goat2 = soundtomato2;
			MainScript.goat3 = soundtomato3;
			MainScript.goat4 = soundtomato4;
			animalXP = PlayerPrefs.GetInt ("tomatoXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 27) {
			turtle.SetActive (true);
			MainScript.goat1 = soundturtle1;
			MainScript.goat2 = soundturtle2;
			MainScript.goat3 = soundturtle3;
			MainScript.goat4 = soundturtle4;
			animalXP = PlayerPrefs.GetInt ("turtleXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 28) {
			walrus.SetActive (true);
			MainScript.goat1 = soundwalrus1;
			MainScript.goat2 = soundwalrus2;
			MainScript.goat3 = soundwalrus3;
			MainScript.goat4 = soundwalrus4;
			animalXP = PlayerPrefs.GetInt ("walrusXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 29) {
			zombie.SetActive (true);
			MainScript.goat1 = soundzombie1;
			MainScript.goat2 = soundzombie2;
			MainScript.goat3 = soundzombie3;
			MainScript.goat4 = soundzombie4;
			animalXP = PlayerPrefs.GetInt ("zombieXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 30) {
			// Index 30. Its clips and loliXP are handled the same way as every other branch.
			loli.SetActive (true);
			MainScript.goat1 = soundloli1;
			MainScript.goat2 = soundloli2;
			MainScript.goat3 = soundloli3;
			MainScript.goat4 = soundloli4;
			animalXP = PlayerPrefs.GetInt ("loliXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 31) {
			tiger.SetActive (true);
			MainScript.goat1 = soundtiger1;
			MainScript.goat2 = soundtiger2;
			MainScript.goat3 = soundtiger3;
			MainScript.goat4 = soundtiger4;
			animalXP = PlayerPrefs.GetInt ("tigerXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 32) {
			rat.SetActive (true);
			MainScript.goat1 = soundrat1;
			MainScript.goat2 = soundrat2;
			MainScript.goat3 = soundrat3;
			MainScript.goat4 = soundrat4;
			animalXP = PlayerPrefs.GetInt ("ratXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 33) {
			ladpenguin.SetActive (true);
			MainScript.goat1 = soundladpenguin1;
			MainScript.goat2 = soundladpenguin2;
			MainScript.goat3 = soundladpenguin3;
			MainScript.goat4 = soundladpenguin4;
			animalXP = PlayerPrefs.GetInt ("ladpenguinXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 34) {
			cat.SetActive (true);
			MainScript.goat1 = soundcat1;
			MainScript.goat2 = soundcat2;
			MainScript.goat3 = soundcat3;
			MainScript.goat4 = soundcat4;
			animalXP = PlayerPrefs.GetInt ("catXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 35) {
			dog.SetActive (true);
			MainScript.goat1 = sounddog1;
			MainScript.goat2 = sounddog2;
			MainScript.goat3 = sounddog3;
			MainScript.goat4 = sounddog4;
			animalXP = PlayerPrefs.GetInt ("dogXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 36) {
			ghost.SetActive (true);
			MainScript.goat1 = soundghost1;
			MainScript.goat2 = soundghost2;
			MainScript.goat3 = soundghost3;
			MainScript.goat4 = soundghost4;
			animalXP = PlayerPrefs.GetInt ("ghostXP");
		} else if (PlayerPrefs.GetInt ("Animal") == 37) {
			// Index 37. This is the last test; nothing in the chain catches values that fail every
			// test.
			giraffe.SetActive (true);
			MainScript.goat1 = soundgiraffe1;
			MainScript.goat2 = soundgiraffe2;
			MainScript.goat3 = soundgiraffe3;
			MainScript.goat4 = soundgiraffe4;
			animalXP = PlayerPrefs.GetInt ("giraffeXP");
		}

		
		// At most one message is sent. 2000 or more sends turnOnFancy2 alone, 1000 to 1999 sends
		// turnOnFancy, and anything below 1000 sends nothing. Example: 1500 fails the first test
		// and passes the second, so turnOnFancy is broadcast. BroadcastMessage calls the named
		// method on this GameObject and its children, so receivers must sit in this object's
		// hierarchy.
		if (animalXP >= 2000){
			gameObject.BroadcastMessage("turnOnFancy2");
		}else if(animalXP >= 1000){
			
			// The broadcast runs before the Destroy calls below. Since Unity also delays
			// destruction to the end of the frame, objects about to be destroyed still exist at
			// this point.
			gameObject.BroadcastMessage("turnOnFancy");
		}
			
// Static handoff of the XP for other scripts to read. It is assigned even when no branch matched,
// in which case it carries animalXP's earlier value.
LevelScriptPause.animalXPPassed = animalXP;


	

		// With the index fixed, each character object whose index differs is destroyed, leaving
		// only the selected one; a saved value outside 0 to 37 removes all 38. Each test reads
		// PlayerPrefs again, but nothing yields after the wait, so every read here sees the same
		// saved value as the branch chain above.
		if (PlayerPrefs.GetInt ("Animal") != 0) Destroy (goat);
		// The cow survives only when index 1 is saved. The same pattern repeats for each index
		// down to 37.
		if (PlayerPrefs.GetInt ("Animal") != 1) Destroy (cow);
		if (PlayerPrefs.GetInt ("Animal") != 2) Destroy (pig);
		if (PlayerPrefs.GetInt ("Animal") != 3) Destroy (narwhal);
		if (PlayerPrefs.GetInt ("Animal") != 4) Destroy (penguin);
		if (PlayerPrefs.GetInt ("Animal") != 5) Destroy (sheep);
		if (PlayerPrefs.GetInt ("Animal") != 6) Destroy (polarBear);
		if (PlayerPrefs.GetInt ("Animal") != 7) Destroy (snake);
		if (PlayerPrefs.GetInt ("Animal") != 8) Destroy (horse);
		if (PlayerPrefs.GetInt ("Animal") != 9) Destroy (chicken);
		if (PlayerPrefs.GetInt ("Animal") != 10) Destroy (wolf);
		if (PlayerPrefs.GetInt ("Animal") != 11) Destroy (bat);
		if (PlayerPrefs.GetInt ("Animal") != 12) Destroy (crab);
		if (PlayerPrefs.GetInt ("Animal") != 13) Destroy (cucumber);
		if (PlayerPrefs.GetInt ("Animal") != 14) Destroy (dinosaur);
		if (PlayerPrefs.GetInt ("Animal") != 15) Destroy (elephant);
		// Index 16: the goldfish survives only when this index is saved.
		if (PlayerPrefs.GetInt ("Animal") != 16) Destroy (goldfish);
		if (PlayerPrefs.GetInt ("Animal") != 17) Destroy (llama);
		if (PlayerPrefs.GetInt ("Animal") != 18) Destroy (mummy);
		if (PlayerPrefs.GetInt ("Animal") != 19) Destroy (onion);
		if (PlayerPrefs.GetInt ("Animal") != 20) Destroy (pumpkin);
		if (PlayerPrefs.GetInt ("Animal") != 21) Destroy (redpanda);
		if (PlayerPrefs.GetInt ("Animal") != 22) Destroy (skeleton);
		if (PlayerPrefs.GetInt ("Animal") != 23) Destroy (spider);
		if (PlayerPrefs.GetInt ("Animal") != 24) Destroy (squid);
		if (PlayerPrefs.GetInt ("Animal") != 25) Destroy (squirrel);
		if (PlayerPrefs.GetInt ("Animal") != 26) Destroy (tomato);
		if (PlayerPrefs.GetInt ("Animal") != 27) Destroy (turtle);
		if (PlayerPrefs.GetInt ("Animal") != 28) Destroy (walrus);
		if (PlayerPrefs.GetInt ("Animal") != 29) Destroy (zombie);
		// Index 30: the loli object survives only when this index is saved.
		if (PlayerPrefs.GetInt ("Animal") != 30) Destroy (loli);
		if (PlayerPrefs.GetInt ("Animal") != 31) Destroy (tiger);
		if (PlayerPrefs.GetInt ("Animal") != 32) Destroy (rat);
		if (PlayerPrefs.GetInt ("Animal") != 33) Destroy (ladpenguin);
		if (PlayerPrefs.GetInt ("Animal") != 34) Destroy (cat);
		if (PlayerPrefs.GetInt ("Animal") != 35) Destroy (dog);
		if (PlayerPrefs.GetInt ("Animal") != 36) Destroy (ghost);
		// The giraffe survives only for index 37. After this the coroutine ends. Its lasting
		// output is the active character object, the MainScript clips, the broadcast message and
		// LevelScriptPause.animalXPPassed.
		if (PlayerPrefs.GetInt ("Animal") != 37) Destroy (giraffe);

	}
}
