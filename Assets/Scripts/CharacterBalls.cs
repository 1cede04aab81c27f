/*
 * Picks one character that saved data still marks as locked, spawns its prefab as a child of this
 * object and gives a transform a random orientation, then unlocks and charges for that character
 * when asked. Start searches the 38 prefab slots by index, first at random and then in order,
 * reading a PlayerPrefs key per character in which 0 means locked. The first locked hit is spawned
 * and handed to stuff, and whichOne, charaChosen and whichChara carry that choice forward. display
 * must follow a successful pick. It detaches the character, turns on the spin that Update applies
 * each frame, and writes the unlock, current character, coin cost and row for the same index.
 */
using UnityEngine;

[System.Serializable]
public class CharacterBalls : MonoBehaviour {

	/// <summary>
	/// Set to true by whichever branch of Start spawns a character. It is the loop's stop flag, so
	/// once it is true the search does not run again, and nothing in this class resets it.
	/// </summary>
	public bool chooser = false;
	/// <summary>
	/// Counts search attempts in Start across both phases. Values 0 to 49 draw at random, 50 to 249
	/// step in order, and at 250 the search gives up. It is never reset, so a second call to Start
	/// finds the loop condition already false and searches nothing.
	/// </summary>
	public int counter = 0;
	/// <summary>
	/// Index of the character being tested, and after a pick, of the one chosen. display reads it
	/// again to choose which keys to write. Indices 0 to 37 map to the chara0 to chara37 slots. In
	/// the ordered phase it also runs through 38 to 100, which match no branch.
	/// </summary>
	public int whichOne = 0;

	/// <summary>
	/// Ends up holding the spawned clone, not a prefab, because stuff copies charaChosen into it.
	/// Update spins it and display detaches it, so both depend on Start having made a pick.
	/// </summary>
	public GameObject whichChara;

	/// <summary>
	/// Prefab slots filled in the Inspector. The number in each field name is the whichOne value
	/// that spawns it and the value later stored under Animal. The prefab placed in slot n must
	/// therefore belong to the key tested by branch n.
	/// </summary>
	public GameObject chara0;
	public GameObject chara1;
	public GameObject chara2;
	public GameObject chara3;
	public GameObject chara4;
	public GameObject chara5;
	public GameObject chara6;
	public GameObject chara7;
	public GameObject chara8;
	public GameObject chara9;
	public GameObject chara10;
	public GameObject chara11;
	public GameObject chara12;
	public GameObject chara13;
	public GameObject chara14;
	public GameObject chara15;
	public GameObject chara16;
	public GameObject chara17;
	public GameObject chara18;
	public GameObject chara19;
	public GameObject chara20;
	public GameObject chara21;
	public GameObject chara22;
	public GameObject chara23;
	public GameObject chara24;
	public GameObject chara25;
	public GameObject chara26;
	public GameObject chara27;
	public GameObject chara28;
	public GameObject chara29;
	public GameObject chara30;
	public GameObject chara31;
	public GameObject chara32;
	public GameObject chara33;
	public GameObject chara34;
	public GameObject chara35;
	public GameObject chara36;
	public GameObject chara37;

	/// <summary>
	/// Off until display switches it on. While it is on, Update turns whichChara every frame.
	/// </summary>
	public bool spinOn = false;

	/// <summary>
	/// The clone returned by Instantiate for the chosen index. stuff reads it, so it must be
	/// assigned before stuff runs.
	/// </summary>
	public GameObject charaChosen;

	/// <summary>
	/// Scratch value reused for three separate random draws in stuff. Only the last draw, the z
	/// angle, remains in it afterwards.
	/// </summary>
	public float rotateMe;

	/// <summary>
	/// Transform that stuff gives a random orientation. It is its own Inspector reference, so which
	/// object turns depends on what is assigned there.
	/// </summary>
	public Transform myTransform;
	
	/// <summary>
	/// Runs a bounded two-phase search for a locked character. After 50 random draws, whichOne
	/// steps upward from the last draw and wraps from 100 to 0. The remaining 200 steps exceed the
	/// 101-value cycle, so every index from 0 to 37 is tested at least once. For example, a last
	/// draw of 37 walks 38 to 100 and then reaches 0 to 37 after 64 to 101 steps. A last draw of 0
	/// covers 1 to 37 within 37 steps. If every key is nonzero, all 250 attempts pass and nothing
	/// is spawned.
	/// </summary>
	public void Start () 
	{
		// Stops as soon as a branch sets chooser, so at most one character is spawned per call.
		while (chooser == false && counter < 250)
		{
			// Random.Range with int arguments excludes the upper bound, so each draw lands on 0 to
			// 37 and hits a branch. Draws may repeat or land on characters that are already
			// unlocked.
			if (counter < 50)
				whichOne = Random.Range (0, 38);
			else
			{
				// Ordered phase. Values 38 to 100 hit no branch and only use up attempts, and the
				// wrap still leaves enough steps to reach every real index.
				if (whichOne < 100)
					whichOne++;
				else
					whichOne = 0;
			}
			// Counted before the branch test, so the attempt that succeeds also advances the
			// counter. The loop then exits through chooser.
			counter++;

			if (whichOne == 0) //goat
			{
				// GetInt returns 0 for a key that was never saved, so a character with no stored
				// key counts as locked and can be picked. display reads the same key string again,
				// and the two must match for the unlock and charge to land on the character shown.
				if (PlayerPrefs.GetInt ("goatUnlocked") == 0)
				{
					
					// Spawned at the holder's world position with identity rotation. The returned
					// clone is what the rest of the class works on, not the prefab in the slot.
					charaChosen = Instantiate (chara0, this.transform.position, Quaternion.identity) as GameObject;

					// Parenting keeps the world position. The local offset then places the
					// character 0.43 units along the holder's negative local z axis, so it moves
					// and turns with the holder from here on.
					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					// Set before stuff so the loop ends after this pass. stuff must come after
					// Instantiate because it reads charaChosen.
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 1) //Cow
			{
				// Same steps as index 0: check this index's key, then spawn, parent, offset, set
				// the flag and call stuff.
				if (PlayerPrefs.GetInt ("cowUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara1, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 2) //Pig
			{
				if (PlayerPrefs.GetInt ("pigUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara2, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 3) //narwhal
			{
				if (PlayerPrefs.GetInt ("narwhalUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara3, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					whichChara = chara3;
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 4) //penguin
			{
				if (PlayerPrefs.GetInt ("penguinUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara4, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 5) //sheep
			{
				if (PlayerPrefs.GetInt ("sheepUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara5, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 6) //polarbear
			{
				// This key's casing differs from most others. PlayerPrefs matches keys as exact
				// strings, so it must be written identically here and in display.
				if (PlayerPrefs.GetInt ("polarBearUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara6, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 7) //snake
			{
				if (PlayerPrefs.GetInt ("snakeUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara7, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 8) //horse
			{
				if (PlayerPrefs.GetInt ("horseUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara8, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 9) //chicken
			{
				if (PlayerPrefs.GetInt ("chickenUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara9, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					whichChara = chara9;
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 10) //wolf
			{
				if (PlayerPrefs.GetInt ("wolfUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara10, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 11) //bat
			{
				if (PlayerPrefs.GetInt ("batUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara11, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 12) //crab
			{
				if (PlayerPrefs.GetInt ("crabUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara12, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 13) //cucumber
			{
				if (PlayerPrefs.GetInt ("cucumberUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara13, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 14) //dinosaur
			{
				if (PlayerPrefs.GetInt ("dinosaurUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara14, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 15) //elephant
			{
				if (PlayerPrefs.GetInt ("elephantUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara15, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 16) //goldfish
			{
				if (PlayerPrefs.GetInt ("goldfishUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara16, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 17) //llama
			{
				if (PlayerPrefs.GetInt ("llamaUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara17, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 18) //mummy
			{
				if (PlayerPrefs.GetInt ("mummyUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara18, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 19) //onion
			{
				if (PlayerPrefs.GetInt ("onionUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara19, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 20) //pumpkin
			{
				if (PlayerPrefs.GetInt ("pumpkinUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara20, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 21) //redpanda
			{
				if (PlayerPrefs.GetInt ("redpandaUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara21, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 22) //skeleton
			{
				if (PlayerPrefs.GetInt ("skeletonUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara22, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 23) //spider
			{
				if (PlayerPrefs.GetInt ("spiderUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara23, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 24) //squid
			{
				if (PlayerPrefs.GetInt ("squidUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara24, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 25) //squirrel
			{
				if (PlayerPrefs.GetInt ("squirrelUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara25, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 26) //tomato
			{
				if (PlayerPrefs.GetInt ("tomatoUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara26, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 27) //turtle
			{
				if (PlayerPrefs.GetInt ("turtleUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara27, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 28) //walrus
			{
				if (PlayerPrefs.GetInt ("walrusUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara28, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 29) //zombie
			{
				if (PlayerPrefs.GetInt ("zombieUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara29, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 30) //lolipop
			{
				// The key string is not the same as the comment's word plus Unlocked. It must stay
				// identical to the one display tests and writes.
				if (PlayerPrefs.GetInt ("loliUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara30, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 31) //tiger
			{
				if (PlayerPrefs.GetInt ("tigerUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara31, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 32) //rat
			{
				if (PlayerPrefs.GetInt ("ratUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara32, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 33) //ladpen
			{
				// Another key that must match display character for character, or a pick here
				// would never be marked unlocked.
				if (PlayerPrefs.GetInt ("ladpenguinUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara33, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 34) //cat
			{
				if (PlayerPrefs.GetInt ("catUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara34, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 35) //dog
			{
				if (PlayerPrefs.GetInt ("dogUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara35, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 36) //Ghost
			{
				if (PlayerPrefs.GetInt ("ghostUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara36, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
			else if (whichOne == 37) //Giraffe
			{
				// Last real index. The Random.Range upper bound of 38, the 38 slots and both
				// branch chains must grow together if a character is added.
				if (PlayerPrefs.GetInt ("giraffeUnlocked") == 0)
				{
					
					charaChosen = Instantiate (chara37, this.transform.position, Quaternion.identity) as GameObject;

					charaChosen.transform.parent = this.transform;
					charaChosen.transform.localPosition = new Vector3(0,0,-0.43f);
					chooser = true;
					stuff();
				}
			}
		}
		
	}
	
	/// <summary>
	/// Finishes a pick. It records the clone in whichChara, renames this holder after it, and gives
	/// myTransform a random orientation. The int overload of Random.Range returns whole degrees
	/// from 0 to 359 for each axis. Each axis is set in its own assignment that reads the other two
	/// back from eulerAngles. Unity recomputes that triple from the stored rotation, so earlier
	/// axes may come back as an equivalent set of angles rather than the literal values drawn.
	/// </summary>
	public void stuff () {
		whichChara = charaChosen;
		// Instantiate gives the clone the prefab's name with a (Clone) suffix, so a prefab named X
		// leaves this holder named X(Clone). Without a prior pick, whichChara is unassigned here.
		gameObject.name = whichChara.name;
		rotateMe = Random.Range(0,360);
		myTransform.eulerAngles = new Vector3(rotateMe, myTransform.eulerAngles.y, myTransform.eulerAngles.z);
		rotateMe = Random.Range(0,360);
		// Only y is replaced here. x is whatever eulerAngles reports after the previous
		// assignment.
		myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, rotateMe, myTransform.eulerAngles.z);
		rotateMe = Random.Range(0,360);
		// Only z is replaced here. x and y come from the read-back after the two earlier
		// assignments.
		myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, myTransform.eulerAngles.y, rotateMe);
	}
	
	/// <summary>
	/// Spins the chosen character at 45 degrees per second in the negative direction, scaled by
	/// frame time so the speed does not depend on frame rate. At 60 frames per second, each frame
	/// turns it about 0.75 degrees. Nothing happens until display sets spinOn.
	/// </summary>
	public void Update()
	{
		if (spinOn == true)
			whichChara.transform.Rotate(Vector3.forward * Time.deltaTime * -45);
		
	}

	/// <summary>
	/// Commits the pick made by Start and needs whichChara set, so it must follow a successful
	/// search. It detaches and spins the character, moves the holder aside, then writes saved state
	/// for whichOne. TotalUnlocked always goes up by one, while the unlock flag, Animal and the 150
	/// coin charge apply only when the key still reads 0. The chain after the branches stores a row
	/// from 0 to 5 for the same index; for example, index 12 writes row 4 and index 7 writes row 5.
	/// </summary>
	public void display()
	{
		// Detaching first leaves the character at its current world position. Otherwise it would
		// move to x = -20 together with its parent on the next line.
		whichChara.transform.parent = null;
		// Only x changes and y and z are kept. The detached character stays where it was.
		transform.position = new Vector3(-20, transform.position.y, transform.position.z);
		// From the next frame on, Update spins the detached character.
		spinOn = true;
		// Done before the locked check below, so it rises by one on every call, including for a
		// character whose key already reads 1.
		PlayerPrefs.SetInt ("TotalUnlocked",  PlayerPrefs.GetInt ("TotalUnlocked") + 1);

		// Each branch re-reads the key Start tested. The first call for an index sets the key to
		// 1, so later calls for the same index skip the block and charge nothing.
		if (whichOne == 0) //goat
		{
			if (PlayerPrefs.GetInt ("goatUnlocked") == 0)
			{
				// Writing 1 marks the character unlocked and also removes it from future Start
				// searches, which only accept 0.
				PlayerPrefs.SetInt ("goatUnlocked", 1);
				// Animal stores the same number as whichOne and the chara slot of the spawned
				// prefab.
				PlayerPrefs.SetInt("Animal", 0);
				// Every character costs a flat 150, read and written back in one expression. For
				// example, 400 coins becomes 250.
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 1) //cow
		{
			if (PlayerPrefs.GetInt ("cowUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("cowUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 2) //pig
		{
			if (PlayerPrefs.GetInt ("pigUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("pigUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 2);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 3) //narwhal
		{
			if (PlayerPrefs.GetInt ("narwhalUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("narwhalUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 3);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 4) //penguin
		{
			if (PlayerPrefs.GetInt ("penguinUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("penguinUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 4);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 5) //sheep
		{
			if (PlayerPrefs.GetInt ("sheepUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("sheepUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 5);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 6) //polarbear
		{
			if (PlayerPrefs.GetInt ("polarBearUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("polarBearUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 6);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 7) //snake
		{
			if (PlayerPrefs.GetInt ("snakeUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("snakeUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 7);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 8) //horse
		{
			if (PlayerPrefs.GetInt ("horseUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("horseUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 8);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 9) //chicken
		{
			if (PlayerPrefs.GetInt ("chickenUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("chickenUnlocked", 1);
				PlayerPrefs.SetInt("Animal", 9);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 10) //wolf
		{
			if (PlayerPrefs.GetInt ("wolfUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("wolfUnlocked", 1);
				// From index 10 on, the branches write whichOne instead of a literal. Inside each
				// branch the two are equal, so Animal gets the same value either way.
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 11) //bat
		{
			if (PlayerPrefs.GetInt ("batUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("batUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 12) //crab
		{
			if (PlayerPrefs.GetInt ("crabUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("crabUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 13) //cucumber
		{
			if (PlayerPrefs.GetInt ("cucumberUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("cucumberUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 14) //dinosaur
		{
			if (PlayerPrefs.GetInt ("dinosaurUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("dinosaurUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 15) //elephant
		{
			if (PlayerPrefs.GetInt ("elephantUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("elephantUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 16) //goldfish
		{
			if (PlayerPrefs.GetInt ("goldfishUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("goldfishUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 17) //llama
		{
			if (PlayerPrefs.GetInt ("llamaUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("llamaUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 18) //mummy
		{
			if (PlayerPrefs.GetInt ("mummyUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("mummyUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 19) //onion
		{
			if (PlayerPrefs.GetInt ("onionUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("onionUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 20) //pumpkin
		{
			if (PlayerPrefs.GetInt ("pumpkinUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("pumpkinUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 21) //redpanda
		{
			if (PlayerPrefs.GetInt ("redpandaUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("redpandaUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 22) //skeleton
		{
			if (PlayerPrefs.GetInt ("skeletonUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("skeletonUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 23) //spider
		{
			if (PlayerPrefs.GetInt ("spiderUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("spiderUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 24) //squid
		{
			if (PlayerPrefs.GetInt ("squidUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("squidUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 25) //squirrel
		{
			if (PlayerPrefs.GetInt ("squirrelUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("squirrelUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 26) //tomato
		{
			if (PlayerPrefs.GetInt ("tomatoUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("tomatoUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 27) //turtle
		{
			if (PlayerPrefs.GetInt ("turtleUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("turtleUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 28) //walrus
		{
			if (PlayerPrefs.GetInt ("walrusUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("walrusUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 29) //zombie
		{
			if (PlayerPrefs.GetInt ("zombieUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("zombieUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 30) //lolipop
		{
			// As in Start, this key is not the comment's word plus Unlocked. Both places must use
			// the same exact string.
			if (PlayerPrefs.GetInt ("loliUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("loliUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 31) //tiger
		{
			if (PlayerPrefs.GetInt ("tigerUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("tigerUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 32) //rat
		{
			if (PlayerPrefs.GetInt ("ratUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("ratUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 33) //ladpen
		{
			if (PlayerPrefs.GetInt ("ladpenguinUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("ladpenguinUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 34) //cat
		{
			if (PlayerPrefs.GetInt ("catUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("catUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 35) //dog
		{
			if (PlayerPrefs.GetInt ("dogUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("dogUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 36) //Ghost
		{
			if (PlayerPrefs.GetInt ("ghostUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("ghostUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}
		else if (whichOne == 37) //Giraffe
		{
			if (PlayerPrefs.GetInt ("giraffeUnlocked") == 0)
			{
				PlayerPrefs.SetInt ("giraffeUnlocked", 1);
				PlayerPrefs.SetInt("Animal", whichOne);
				// After this block, the row chain below runs for every index from 0 to 37, whether
				// or not this branch charged anything.
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 150);
			}
		}

		//Sets the row so it can change row colors in character select
		if (whichOne == 0)
		PlayerPrefs.SetInt ("whichRow", 0);
		else if (whichOne == 1)
		PlayerPrefs.SetInt ("whichRow", 0);
		else if (whichOne == 2)
		PlayerPrefs.SetInt ("whichRow", 0);
		else if (whichOne == 3)
		PlayerPrefs.SetInt ("whichRow", 2);
		else if (whichOne == 4)
		PlayerPrefs.SetInt ("whichRow", 2);
		else if (whichOne == 5)
		PlayerPrefs.SetInt ("whichRow", 0);
		else if (whichOne == 6)
		PlayerPrefs.SetInt ("whichRow", 2);
		else if (whichOne == 7)
		PlayerPrefs.SetInt ("whichRow", 5);
		else if (whichOne == 8)
		PlayerPrefs.SetInt ("whichRow", 0);
		else if (whichOne == 9)
		PlayerPrefs.SetInt ("whichRow", 0);
		else if (whichOne == 10)
		PlayerPrefs.SetInt ("whichRow", 2);
		else if (whichOne == 11)
		PlayerPrefs.SetInt ("whichRow", 1);
		else if (whichOne == 12)
		PlayerPrefs.SetInt ("whichRow", 4);
		else if (whichOne == 13)
		PlayerPrefs.SetInt ("whichRow", 0);
		else if (whichOne == 14)
		PlayerPrefs.SetInt ("whichRow", 5);
		else if (whichOne == 15)
		PlayerPrefs.SetInt ("whichRow", 5);
		else if (whichOne == 16)
		PlayerPrefs.SetInt ("whichRow", 4);
		else if (whichOne == 17)
		PlayerPrefs.SetInt ("whichRow", 0);
		else if (whichOne == 18)
		PlayerPrefs.SetInt ("whichRow", 1);
		else if (whichOne == 19)
		PlayerPrefs.SetInt ("whichRow", 0);
		else if (whichOne == 20)
		PlayerPrefs.SetInt ("whichRow", 1);
		else if (whichOne == 21)
		PlayerPrefs.SetInt ("whichRow", 5);
		else if (whichOne == 22)
		PlayerPrefs.SetInt ("whichRow", 1);
		else if (whichOne == 23)
		PlayerPrefs.SetInt ("whichRow", 1);
		else if (whichOne == 24)
		PlayerPrefs.SetInt ("whichRow", 4);
		else if (whichOne == 25)
		PlayerPrefs.SetInt ("whichRow", 3);
		else if (whichOne == 26)
		PlayerPrefs.SetInt ("whichRow", 0);
		else if (whichOne == 27)
		PlayerPrefs.SetInt ("whichRow", 4);
		else if (whichOne == 28)
		PlayerPrefs.SetInt ("whichRow", 2);
		else if (whichOne == 29)
		PlayerPrefs.SetInt ("whichRow", 1);
		else if (whichOne == 30)
		PlayerPrefs.SetInt ("whichRow", 3);
		else if (whichOne == 31)
		PlayerPrefs.SetInt ("whichRow", 5);
		else if (whichOne == 32)
		PlayerPrefs.SetInt ("whichRow", 3);
		else if (whichOne == 33)
		PlayerPrefs.SetInt ("whichRow", 2);
		else if (whichOne == 34)
		PlayerPrefs.SetInt ("whichRow", 3);
		else if (whichOne == 35)
		PlayerPrefs.SetInt ("whichRow", 3);
		else if (whichOne == 36)
		PlayerPrefs.SetInt ("whichRow", 1);
		else if (whichOne == 37)
		PlayerPrefs.SetInt ("whichRow", 5);

	}
}
