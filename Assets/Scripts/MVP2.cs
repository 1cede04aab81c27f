/*
 * Picks the character with the highest saved XP across thirty-eight PlayerPrefs keys, then
 * destroys every other character object so only the winner remains in the scene. Afterwards it
 * broadcasts a single message chosen by the winner's XP tier.
 */
using System;
using UnityEngine;

[Serializable]
public class MVP2 : MonoBehaviour
{
	public int animalXP;

	public bool waiter;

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
	/// The index matches both the order of the key reads and the order of the Destroy checks below:
	/// 0 is goat and 37 is giraffe.
	/// </summary>
	public int whichAnimal;

	/// <summary>
	/// Holds each key's value while it is compared with the current maximum.
	/// </summary>
	public int newAmount;

	public virtual void Start()
	{
		// The goat is the baseline. A missing key reads as 0, so with no saved data the goat wins
		// and all the others are destroyed.
		animalXP = PlayerPrefs.GetInt("goatXP");
		whichAnimal = 0;
		newAmount = PlayerPrefs.GetInt("cowXP");
		// The comparison is strict, so the earliest animal in this order wins ties. Example: cow
		// 300, tiger 300 and dog 450 end with dog (35); with the dog at 300 instead, the cow (1)
		// keeps the lead.
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 1;
		}
		newAmount = PlayerPrefs.GetInt("pigXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 2;
		}
		newAmount = PlayerPrefs.GetInt("narwhalXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 3;
		}
		newAmount = PlayerPrefs.GetInt("penguinXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 4;
		}
		newAmount = PlayerPrefs.GetInt("sheepXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 5;
		}
		newAmount = PlayerPrefs.GetInt("polarBearXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 6;
		}
		newAmount = PlayerPrefs.GetInt("snakeXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 7;
		}
		newAmount = PlayerPrefs.GetInt("horseXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 8;
		}
		newAmount = PlayerPrefs.GetInt("chickenXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 9;
		}
		// The first ten keys and indices repeat MVP's order, and wolf continues at 10.
		newAmount = PlayerPrefs.GetInt("wolfXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 10;
		}
		newAmount = PlayerPrefs.GetInt("batXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 11;
		}
		newAmount = PlayerPrefs.GetInt("crabXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 12;
		}
		newAmount = PlayerPrefs.GetInt("cucumberXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 13;
		}
		newAmount = PlayerPrefs.GetInt("dinosaurXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 14;
		}
		newAmount = PlayerPrefs.GetInt("elephantXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 15;
		}
		newAmount = PlayerPrefs.GetInt("goldfishXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 16;
		}
		newAmount = PlayerPrefs.GetInt("llamaXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 17;
		}
		newAmount = PlayerPrefs.GetInt("mummyXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 18;
		}
		newAmount = PlayerPrefs.GetInt("onionXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 19;
		}
		newAmount = PlayerPrefs.GetInt("pumpkinXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 20;
		}
		newAmount = PlayerPrefs.GetInt("redpandaXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 21;
		}
		newAmount = PlayerPrefs.GetInt("skeletonXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 22;
		}
		newAmount = PlayerPrefs.GetInt("spiderXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 23;
		}
		newAmount = PlayerPrefs.GetInt("squidXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 24;
		}
		newAmount = PlayerPrefs.GetInt("squirrelXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 25;
		}
		newAmount = PlayerPrefs.GetInt("tomatoXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 26;
		}
		newAmount = PlayerPrefs.GetInt("turtleXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 27;
		}
		newAmount = PlayerPrefs.GetInt("walrusXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 28;
		}
		newAmount = PlayerPrefs.GetInt("zombieXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 29;
		}
		newAmount = PlayerPrefs.GetInt("loliXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 30;
		}
		newAmount = PlayerPrefs.GetInt("tigerXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 31;
		}
		newAmount = PlayerPrefs.GetInt("ratXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 32;
		}
		newAmount = PlayerPrefs.GetInt("ladpenguinXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 33;
		}
		newAmount = PlayerPrefs.GetInt("catXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 34;
		}
		newAmount = PlayerPrefs.GetInt("dogXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 35;
		}
		newAmount = PlayerPrefs.GetInt("ghostXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 36;
		}
		// After this last read, animalXP holds the maximum and whichAnimal holds its index.
		newAmount = PlayerPrefs.GetInt("giraffeXP");
		if (newAmount > animalXP)
		{
			animalXP = newAmount;
			whichAnimal = 37;
		}
		// Exactly one comparison in this list fails, so thirty-seven objects are destroyed and the
		// winner survives. Destroy takes effect at the end of the frame, not right away.
		if (whichAnimal != 0) Destroy(goat);
		if (whichAnimal != 1) Destroy(cow);
		if (whichAnimal != 2) Destroy(pig);
		if (whichAnimal != 3) Destroy(narwhal);
		if (whichAnimal != 4) Destroy(penguin);
		if (whichAnimal != 5) Destroy(sheep);
		if (whichAnimal != 6) Destroy(polarBear);
		if (whichAnimal != 7) Destroy(snake);
		if (whichAnimal != 8) Destroy(horse);
		if (whichAnimal != 9) Destroy(chicken);
		if (whichAnimal != 10) Destroy(wolf);
		if (whichAnimal != 11) Destroy(bat);
		if (whichAnimal != 12) Destroy(crab);
		if (whichAnimal != 13) Destroy(cucumber);
		if (whichAnimal != 14) Destroy(dinosaur);
		if (whichAnimal != 15) Destroy(elephant);
		if (whichAnimal != 16) Destroy(goldfish);
		if (whichAnimal != 17) Destroy(llama);
		if (whichAnimal != 18) Destroy(mummy);
		if (whichAnimal != 19) Destroy(onion);
		if (whichAnimal != 20) Destroy(pumpkin);
		if (whichAnimal != 21) Destroy(redpanda);
		if (whichAnimal != 22) Destroy(skeleton);
		if (whichAnimal != 23) Destroy(spider);
		if (whichAnimal != 24) Destroy(squid);
		if (whichAnimal != 25) Destroy(squirrel);
		if (whichAnimal != 26) Destroy(tomato);
		if (whichAnimal != 27) Destroy(turtle);
		if (whichAnimal != 28) Destroy(walrus);
		if (whichAnimal != 29) Destroy(zombie);
		if (whichAnimal != 30) Destroy(loli);
		if (whichAnimal != 31) Destroy(tiger);
		if (whichAnimal != 32) Destroy(rat);
		if (whichAnimal != 33) Destroy(ladpenguin);
		if (whichAnimal != 34) Destroy(cat);
		if (whichAnimal != 35) Destroy(dog);
		if (whichAnimal != 36) Destroy(ghost);
		if (whichAnimal != 37) Destroy(giraffe);
		// Only one tier message is sent: 2500 XP sends turnOnFancy2 alone, 1500 sends turnOnFancy,
		// and below 1000 sends nothing.
		if (animalXP >= 2000) gameObject.BroadcastMessage("turnOnFancy2");
		else if (animalXP >= 1000) gameObject.BroadcastMessage("turnOnFancy");
	}
}
