/*
 * Sets up the ball-machine scene when it starts. It asks the existing background music to lower
 * itself and turns on a new music object. It then counts the unlocked character flags, and unless
 * every flag is set, it spawns 21 balls under the machine and shows the coin balance on five text
 * meshes. The spawned rigidbodies are collected in a static list that other code can reach.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class InsBalls : MonoBehaviour {

    public Ray ray;
    public RaycastHit hit;
    public GameObject characterBall;
    /// <summary>
    /// Must hold at least 21 entries, one for each spawned ball.
    /// </summary>
    public Transform[] spawnSpot;

    /// <summary>
    /// Static fields persist across scene loads, so Start clears this list before adding the new
    /// balls.
    /// </summary>
    [System.NonSerialized]
    public static List<Rigidbody> rigidBods = new List<Rigidbody>();
    /// <summary>
    /// Must hold at least 5 text meshes.
    /// </summary>
    public TextMesh[] coins;
    public int howManyCoins;
    public Camera cam;
    public Transform machine;
    public GameObject bgmNew;

    void Start()
    {

		// SendMessage calls any method named "lower" on the components of that object.
		if (MainScript.bgm != null)
			MainScript.bgm.SendMessage ("lower");
		bgmNew.SetActive (true);

		// A flag counts only when it is exactly 1.
		int count = 0;

		if (PlayerPrefs.GetInt ("goatUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("cowUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("pigUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("narwhalUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("penguinUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("sheepUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("polarBearUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("snakeUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("horseUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("chickenUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("wolfUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("batUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("crabUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("cucumberUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("dinosaurUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("elephantUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("goldfishUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("llamaUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("mummyUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("onionUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("pumpkinUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("redpandaUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("skeletonUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("spiderUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("squidUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("squirrelUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("tomatoUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("turtleUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("walrusUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("zombieUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("loliUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("tigerUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("ratUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("ladpenguinUnlocked") == 1)
			count += 1;

		if (PlayerPrefs.GetInt ("catUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("dogUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("ghostUnlocked") == 1)
			count += 1;
		if (PlayerPrefs.GetInt ("giraffeUnlocked") == 1)
			count += 1;

		// 38 flags are checked, so this fails only when all 38 are set. In that case no balls
		// spawn, the list keeps its old contents and the coin texts are not updated.
		if (count <= 37)
		{
			rigidBods.Clear ();
	        
			// An unset "coins" key reads as 0.
			howManyCoins = PlayerPrefs.GetInt("coins");
			for (int i = 0; i < 21; i++)
			{
				GameObject obj = Instantiate(characterBall, spawnSpot[i].position, Quaternion.identity) as GameObject;
				obj.transform.parent = machine;
				Rigidbody rb = obj.GetComponent<Rigidbody>();
				rigidBods.Add(rb);
			}
			for (int i2 = 0; i2 < 5; i2++)
				coins[i2].text = howManyCoins.ToString("f0");
		}
    }

}
