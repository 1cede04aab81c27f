/*
 * Shows the character with the highest saved XP among ten PlayerPrefs keys. It keeps a running
 * maximum with its index, starting from the goat. The winner's object is activated and the others
 * are left as they are. At 1000 XP or more it broadcasts turnOnFancy, and at 2000 or more it also
 * sends turnOnFancy2.
 */
using System;
using UnityEngine;

[Serializable]
public class MVP : MonoBehaviour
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

	public int whichAnimal;

	public int newAmount;

	public virtual void Start()
	{
		// The goat is turned off first because it is the default choice; it is switched back on
		// below if it wins.
		goat.SetActive(false);
		animalXP = PlayerPrefs.GetInt("goatXP");
		whichAnimal = 0;
		newAmount = PlayerPrefs.GetInt("cowXP");
		// The comparison is strict, so a tie keeps the earlier animal. When no key is saved, every
		// read returns 0 and the goat stays selected.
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
		if (whichAnimal == 0) goat.SetActive(true);
		else if (whichAnimal == 1)
			cow.SetActive(true);
		else if (whichAnimal == 2)
			pig.SetActive(true);
		else if (whichAnimal == 3)
			narwhal.SetActive(true);
		else if (whichAnimal == 4)
			penguin.SetActive(true);
		else if (whichAnimal == 5)
			sheep.SetActive(true);
		else if (whichAnimal == 6)
			polarBear.SetActive(true);
		else if (whichAnimal == 7)
			snake.SetActive(true);
		else if (whichAnimal == 8)
			horse.SetActive(true);
		else if (whichAnimal == 9) chicken.SetActive(true);
		// These two checks are independent, so 2500 XP sends both messages, turnOnFancy first.
		if (animalXP >= 1000) gameObject.BroadcastMessage("turnOnFancy");
		if (animalXP >= 2000) gameObject.BroadcastMessage("turnOnFancy2");
	}
}
