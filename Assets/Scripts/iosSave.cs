/*
 * Packs the player's saved PlayerPrefs values into four pipe-delimited strings and hands them to
 * iCloudManager.instance under the keys "string1" to "string4". Save yields, so it must be started
 * as a coroutine, and it waits one second after each write. Every value is followed by "|",
 * including the last, so each block ends with a separator. The values carry no names, so each one
 * is identified only by its position in its block. loadStart only requests the "string1" key.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class iosSave : MonoBehaviour
{
    public int Index;
    public int counter;
    public string saveHolder;
    public string newValue;

	public virtual IEnumerator Save()
	{
        // There are 24 values here, from HighScore through narwhalUnlocked. GetInt returns 0 for a
        // key that was never set. For example, HighScore 120 and coins 5 give a block that starts
        // "120|5|". Inserting or reordering a key shifts the index of every value after it.
        string ScoreBlock = "" + PlayerPrefs.GetInt("HighScore") + "|" + PlayerPrefs.GetInt("coins") + "|" + PlayerPrefs.GetInt("PlayStyle") + "|" + PlayerPrefs.GetInt("Animal") + "|" + PlayerPrefs.GetInt("currentXP") + "|" + PlayerPrefs.GetInt("currentLevel") + "|" + PlayerPrefs.GetInt("bronzeMedal") + "|" + PlayerPrefs.GetInt("silverMedal") + "|" + PlayerPrefs.GetInt("goldMedal") + "|" + PlayerPrefs.GetInt("stats-BlocksDug") + "|" + PlayerPrefs.GetInt("whichRow") + "|" + PlayerPrefs.GetInt("foodDeath") + "|" + PlayerPrefs.GetInt("lavaDeath") + "|" + PlayerPrefs.GetInt("pipeDeath") + "|" + PlayerPrefs.GetInt("rockDeath") + "|" + PlayerPrefs.GetInt("totalCakes") + "|" + PlayerPrefs.GetInt("totalCoins") + "|" + PlayerPrefs.GetInt("totalbrokenCubes") + "|" + PlayerPrefs.GetInt("totalDepth") + "|" + PlayerPrefs.GetInt("TotalUnlocked") + "|" + PlayerPrefs.GetInt("goatUnlocked") + "|" + PlayerPrefs.GetInt("cowUnlocked") + "|" + PlayerPrefs.GetInt("pigUnlocked") + "|" + PlayerPrefs.GetInt("narwhalUnlocked") + "|";

        iCloudManager.instance.setString("string1", ScoreBlock);
        // Each block is written before the one-second pause, so a caller that stops the coroutine
        // early leaves the later keys with their old values.
        yield return new WaitForSeconds(1);

        // The 25 unlock flags here continue the list that block one began with goat, cow, pig and
        // narwhal.
        string UnlockBlock = "" + PlayerPrefs.GetInt("penguinUnlocked") + "|" + PlayerPrefs.GetInt("sheepUnlocked") + "|" + PlayerPrefs.GetInt("polarBearUnlocked") + "|" + PlayerPrefs.GetInt("snakeUnlocked") + "|" + PlayerPrefs.GetInt("horseUnlocked") + "|" + PlayerPrefs.GetInt("chickenUnlocked") + "|" + PlayerPrefs.GetInt("wolfUnlocked") + "|" + PlayerPrefs.GetInt("batUnlocked") + "|" + PlayerPrefs.GetInt("crabUnlocked") + "|" + PlayerPrefs.GetInt("cucumberUnlocked") + "|" + PlayerPrefs.GetInt("dinosaurUnlocked") + "|" + PlayerPrefs.GetInt("elephantUnlocked") + "|" + PlayerPrefs.GetInt("goldfishUnlocked") + "|" + PlayerPrefs.GetInt("llamaUnlocked") + "|" + PlayerPrefs.GetInt("mummyUnlocked") + "|" + PlayerPrefs.GetInt("onionUnlocked") + "|" + PlayerPrefs.GetInt("pumpkinUnlocked") + "|" + PlayerPrefs.GetInt("redpandaUnlocked") + "|" + PlayerPrefs.GetInt("skeletonUnlocked") + "|" + PlayerPrefs.GetInt("spiderUnlocked") + "|" + PlayerPrefs.GetInt("squidUnlocked") + "|" + PlayerPrefs.GetInt("squirrelUnlocked") + "|" + PlayerPrefs.GetInt("tomatoUnlocked") + "|" + PlayerPrefs.GetInt("turtleUnlocked") + "|" + PlayerPrefs.GetInt("walrusUnlocked") + "|";

        iCloudManager.instance.setString("string2", UnlockBlock);
        yield return new WaitForSeconds(1);

        // Despite its name, this block opens with the last 9 unlock flags, zombie through giraffe.
        // The 16 XP values after them run from goat to elephant, for 25 fields in all.
        string XpBlock = "" + PlayerPrefs.GetInt("zombieUnlocked") + "|" + PlayerPrefs.GetInt("loliUnlocked") + "|" + PlayerPrefs.GetInt("tigerUnlocked") + "|" + PlayerPrefs.GetInt("ratUnlocked") + "|" + PlayerPrefs.GetInt("ladpenguinUnlocked") + "|" + PlayerPrefs.GetInt("catUnlocked") + "|" + PlayerPrefs.GetInt("dogUnlocked") + "|" + PlayerPrefs.GetInt("ghostUnlocked") + "|" + PlayerPrefs.GetInt("giraffeUnlocked") + "|" + PlayerPrefs.GetInt("goatXP") + "|" + PlayerPrefs.GetInt("cowXP") + "|" + PlayerPrefs.GetInt("pigXP") + "|" + PlayerPrefs.GetInt("narwhalXP") + "|" + PlayerPrefs.GetInt("penguinXP") + "|" + PlayerPrefs.GetInt("sheepXP") + "|" + PlayerPrefs.GetInt("polarBearXP") + "|" + PlayerPrefs.GetInt("snakeXP") + "|" + PlayerPrefs.GetInt("horseXP") + "|" + PlayerPrefs.GetInt("chickenXP") + "|" + PlayerPrefs.GetInt("wolfXP") + "|" + PlayerPrefs.GetInt("batXP") + "|" + PlayerPrefs.GetInt("crabXP") + "|" + PlayerPrefs.GetInt("cucumberXP") + "|" + PlayerPrefs.GetInt("dinosaurXP") + "|" + PlayerPrefs.GetInt("elephantXP") + "|";
        iCloudManager.instance.setString("string3", XpBlock);
        yield return new WaitForSeconds(1);

        // The remaining 22 XP values come first, then bouncy, lastname, quest, HighScoreEasy,
        // EasyMode and rated, for 28 fields. bouncy is written with float.ToString, which follows
        // the current culture's decimal separator. A "|" inside lastname would add an extra field
        // and shift every later one.
        string MiscBlock = "" + PlayerPrefs.GetInt("goldfishXP") + "|" + PlayerPrefs.GetInt("llamaXP") + "|" + PlayerPrefs.GetInt("mummyXP") + "|" + PlayerPrefs.GetInt("onionXP") + "|" + PlayerPrefs.GetInt("pumpkinXP") + "|" + PlayerPrefs.GetInt("redpandaXP") + "|" + PlayerPrefs.GetInt("skeletonXP") + "|" + PlayerPrefs.GetInt("spiderXP") + "|" + PlayerPrefs.GetInt("squidXP") + "|" + PlayerPrefs.GetInt("squirrelXP") + "|" + PlayerPrefs.GetInt("tomatoXP") + "|" + PlayerPrefs.GetInt("turtleXP") + "|" + PlayerPrefs.GetInt("walrusXP") + "|" + PlayerPrefs.GetInt("zombieXP") + "|" + PlayerPrefs.GetInt("loliXP") + "|" + PlayerPrefs.GetInt("tigerXP") + "|" + PlayerPrefs.GetInt("ratXP") + "|" + PlayerPrefs.GetInt("ladpenguinXP") + "|" + PlayerPrefs.GetInt("catXP") + "|" + PlayerPrefs.GetInt("dogXP") + "|" + PlayerPrefs.GetInt("ghostXP") + "|" + PlayerPrefs.GetInt("giraffeXP") + "|" + PlayerPrefs.GetFloat("bouncy").ToString() + "|" + PlayerPrefs.GetString("lastname") + "|" + PlayerPrefs.GetInt("quest") + "|" + PlayerPrefs.GetInt("HighScoreEasy") + "|" + PlayerPrefs.GetInt("EasyMode") + "|" + PlayerPrefs.GetInt("rated") + "|";
        iCloudManager.instance.setString("string4", MiscBlock);
        yield return new WaitForSeconds(1);


	}  
	
	/// <summary>
	/// Requests only the first key; the other three blocks are not requested here.
	/// </summary>
	public virtual void loadStart()
	{
        iCloudManager.instance.requestDataForKey("string1");
    }

    public virtual void Main() { }
}
