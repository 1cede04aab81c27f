/*
 * Runs the end-of-round results screen. Start loads the saved player level, XP and coins, credits
 * the round's score to the chosen animal's stored XP, records high scores and medals, and lays out
 * bars and texts before setting readyToGo. Update then drains the score into player and animal XP
 * one point per frame, handing off to the leveller coroutine at each level-up, and afterwards
 * moves pending coins into the total one at a time, pausing between steps through the waiter
 * coroutines. A mouse-up during the tally jumps straight to the final numbers. When the animal's
 * XP crosses 1000 or 2000 on this screen, charaTransform plays a showcase that a later click
 * dismisses through returnChara, and progress is written back to PlayerPrefs and to the Game
 * Center or Google Play leaderboards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class LevelScript : MonoBehaviour
{
    /// <summary>
    /// Player XP within the current level, saved as "currentXP" and compared against neededXP to
    /// decide level-ups.
    /// </summary>
    public int currentXP;
    /// <summary>
    /// Float copy of currentXP so the bar fraction currentXP2 / neededXP2 is a floating point
    /// division; integer division would give 0 until the bar is full.
    /// </summary>
    public float currentXP2;
    /// <summary>
    /// Player level read from and saved to "currentLevel"; neededXP is derived from it.
    /// </summary>
    public int currentLevel;
    /// <summary>
    /// Coin total shown in textCoins and on the coin bar, saved as "coins" once the tally ends or
    /// after a skip click.
    /// </summary>
    public int coins;
    /// <summary>
    /// Counted down one per step before levelCoins, and each of those steps also lowers levelCoins;
    /// the one-time save branch in Update fires by taking it from 0 to -1, and nothing here raises
    /// it above zero.
    /// </summary>
    public int coins2;
    /// <summary>
    /// XP needed for the next level, recomputed as 90 + currentLevel * 10, so level 3 needs 120.
    /// </summary>
    public int neededXP;
    public float neededXP2;
    public Transform levelBarTransform;
    public Transform charaXPBarTransform;
    public Transform currentLevelComponent;
    public TypogenicText neededXPComponent;
    public TypogenicText currentXPComponent;
    public TypogenicText animalXPComponent;
    public TypogenicText highScore;
    public TypogenicText scoreText;
    public Transform addCoins;
    public TypogenicText coinsText;
    /// <summary>
    /// Round score still to be turned into XP; Update lowers it by one per step and uses -1 to mark
    /// that the XP phase is over.
    /// </summary>
    public int score;
    [System.NonSerialized]
    public static int passedScore;
    /// <summary>
    /// XP of the animal picked by the "Animal" key as it stood before this round; the tally or a
    /// click raises it to the stored total.
    /// </summary>
    public int animalXP;
    /// <summary>
    /// Prefab instantiated as a star burst at each level-up and during the showcase.
    /// </summary>
    public GameObject stars;
    public AudioClip coin;
    public AudioClip charaFancy;
    public AudioSource myAudio;
    /// <summary>
    /// Gate for Update: per-frame tally work happens only while true, and the coroutines clear and
    /// set it to pace the steps.
    /// </summary>
    public bool readyToGo;
    /// <summary>
    /// Moved and scaled during the showcase; it is parented under this object while the showcase
    /// plays and returned to originalDaddy after.
    /// </summary>
    public GameObject charaHolder;
    public GameObject charaRotate;
    /// <summary>
    /// While true, Update spins charaRotate about its up axis at amount degrees per second.
    /// </summary>
    public bool charaFancyMode;
    public float amount;
    /// <summary>
    /// Backdrop faded in during the showcase and faded out when it is dismissed.
    /// </summary>
    public GameObject blackOut;
    /// <summary>
    /// Set when animalXP crosses 1000 or 2000 on this screen and consumed once to start
    /// charaTransform.
    /// </summary>
    public bool doaTransform;
    public GameObject whiteOut;
    public GameObject confetti;
    public GameObject congrats;
    public GameObject congrats2;
    /// <summary>
    /// True when the animal already had 2000 XP before this round, so crossing 2000 cannot arm the
    /// showcase again; transformStopper2 does the same for 1000.
    /// </summary>
    public bool transformStopper;
    public bool transformStopper2;
    /// <summary>
    /// Coins earned this round (collected coins, the quest bonus and 10 per level-up), drained into
    /// coins by Update.
    /// </summary>
    public int levelCoins;
    public GameObject sparkles;
    public GameObject present;
    public bool presentOn;
    /// <summary>
    /// Coin threshold at which the present appears; it is compared with coins each time coins
    /// change.
    /// </summary>
    public int coinage;
    /// <summary>
    /// Set by a mouse-up that skips the tally; once true, Update's step-by-step branches no longer
    /// run.
    /// </summary>
    public bool clicked;
    public GameObject nextLevelButton;
    public GameObject nextLevelButton2;
    public GameObject nextLevelButton3;
    public GameObject nextLevelButton4;
    /// <summary>
    /// Set once the final save branch has run, after which clicks no longer skip.
    /// </summary>
    public bool allDone;
    /// <summary>
    /// Set at the end of charaTransform to enable the click that dismisses the showcase; allDoner
    /// then limits that dismissal to once.
    /// </summary>
    public bool afterFancy;
    public bool allDoner;
    public GameObject bronze;
    public GameObject silver;
    public GameObject gold;
    public AudioClip presentSound;
    public GameObject fireworks;
    public TextMesh[] textCoins;
    public TextMesh[] textLevel;
    public TextMesh[] textPlayerXP;
    public TextMesh[] textCharaXP;
    public TextMesh[] textAddCoins;
    public TextMesh[] textHighScore;
    public TextMesh[] textHighScoreEasy;
    public GameObject textHighScoreObj;
    public GameObject textHighScoreEasyObj;
    public TextMesh[] textScore;

    /// <summary>
    /// Shared loop counter for every five-entry text loop, so each TextMesh array used here must
    /// hold at least five elements.
    /// </summary>
    public int textIndex;

    public TextMesh textAddCoins2;
    public Transform addCoins2;

    /// <summary>
    /// Switched on by charaTransform, and switched off when the steps finish, after a skip click
    /// and on dismissal.
    /// </summary>
    public GameObject buttonBlocker;

    public GameObject newCharaHolder;

    public Transform questHolder;
    public GameObject quest2;
    public GameObject questSparkles;

    public GameObject easyModeBanner;
    public Transform coinsXPBar;

    public GameObject blocker;
    /// <summary>
    /// Parent that charaHolder is returned to after the showcase.
    /// </summary>
    public Transform originalDaddy;

    /// <summary>
    /// Makes the totalCoins credit in Update happen on the first ready frame only.
    /// </summary>
    public bool justOnce;

    /// <summary>
    /// Counts how many of the 38 animal unlock keys equal 1; the present is offered only while this
    /// is 37 or less, that is while at least one animal is still locked.
    /// </summary>
    public int unlockCounter = 0;


    // Use this for initialization
    public virtual IEnumerator Start()
    {
        // Missing keys read as 0, so a first run starts at level 0 with 0 XP and 0 coins.
        currentXP = PlayerPrefs.GetInt("currentXP");
        currentLevel = PlayerPrefs.GetInt("currentLevel");
        coins = PlayerPrefs.GetInt("coins");
        // Level 0 needs 90 XP, and each further level needs 10 more.
        neededXP = 90 + (currentLevel * 10);
        score = passedScore;

        // In PC mode the score is also handed to SendGJScore through its static fields.
        if (ScreenCalibrate.PCMode == true){
            SendGJScore.passedScore = passedScore;
            SendGJScore.GJSend = true;
        }

        // Adds the round's score to the running "totalDepth" total.
        PlayerPrefs.SetInt("totalDepth", (PlayerPrefs.GetInt("totalDepth") + score));

        // Each value is mirrored into five TextMesh objects, so every loop writes indices 0 to 4.
        for (textIndex = 0; textIndex < 5; textIndex++)
        {
            textLevel[textIndex].text = currentLevel.ToString("f0");
        }
        for (textIndex = 0; textIndex < 5; textIndex++)
        {
            textPlayerXP[textIndex].text = currentXP.ToString("f0") + "-" + neededXP.ToString("f0");
        }
        for (textIndex = 0; textIndex < 5; textIndex++)
        {
            textCoins[textIndex].text = coins.ToString("f0");
        }
        currentXP2 = currentXP;
        neededXP2 = neededXP;
        // 0.984 is the bar's full x scale, so 60 of 120 XP gives 0.492.
        levelBarTransform.localScale = new Vector3(((currentXP2 / neededXP2) * 0.984f), levelBarTransform.localScale.y, levelBarTransform.localScale.z);

        // The coin bar fills over 150 coins and is clamped at full width: 75 coins give 0.492, and
        // 200 coins give 0.984 rather than 1.312.
        coinsXPBar.localScale = new Vector3(((coins * 1.0f) / 150) * 0.984f, coinsXPBar.localScale.y, coinsXPBar.localScale.z);
        if (coinsXPBar.localScale.x > 0.984f)
        {
            coinsXPBar.localScale = new Vector3(0.984f, coinsXPBar.localScale.y, coinsXPBar.localScale.z);
        }

        //easy mode banner
        if (MainScript.easyModeOn == true){
            easyModeBanner.SetActive(true);
        }

        // Short pause before the score and high score texts are filled.
        yield return new WaitForSeconds(0.1f);


        for (textIndex = 0; textIndex < 5; textIndex++)
        {
            textScore[textIndex].text = score.ToString("f0");
        }
        textIndex = 0;
        while (textIndex < 5)
        {
            // Both high score texts are filled; in easy mode the easy one is shown and the normal
            // one hidden.
            textHighScore[textIndex].text = PlayerPrefs.GetInt("HighScore").ToString("f0");
            textHighScoreEasy[textIndex].text = PlayerPrefs.GetInt("HighScoreEasy").ToString("f0");
            if (MainScript.easyModeOn == true)
            {
                textHighScoreEasyObj.SetActive(true);
                textHighScoreObj.SetActive(false);
            }
            textIndex++;
        }

        // Each stored unlock flag equal to 1 adds one to unlockCounter; 38 flags are checked.
        if (PlayerPrefs.GetInt("goatUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("cowUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("pigUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("narwhalUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("penguinUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("sheepUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("polarBearUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("snakeUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("horseUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("chickenUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("wolfUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("batUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("crabUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("cucumberUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("dinosaurUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("elephantUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("goldfishUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("llamaUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("mummyUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("onionUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("pumpkinUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("redpandaUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("skeletonUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("spiderUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("squidUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("squirrelUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("tomatoUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("turtleUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("walrusUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("zombieUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("loliUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("tigerUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("ratUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("ladpenguinUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("catUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("dogUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("ghostUnlocked") == 1)
        {
            unlockCounter++;
        }
        if (PlayerPrefs.GetInt("giraffeUnlocked") == 1)
        {
            unlockCounter++;
        }

        // The "Animal" index from 0 to 37 picks one animal's XP key. animalXP takes the stored
        // value from before this round while the key already gets score added, so the tally below
        // animates the same gain that is saved here. An index outside 0 to 37 leaves animalXP at 0
        // and stores nothing.
        if (PlayerPrefs.GetInt("Animal") == 0)
        {
            animalXP = PlayerPrefs.GetInt("goatXP");
            PlayerPrefs.SetInt("goatXP", PlayerPrefs.GetInt("goatXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 1)
        {
            animalXP = PlayerPrefs.GetInt("cowXP");
            PlayerPrefs.SetInt("cowXP", PlayerPrefs.GetInt("cowXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 2)
        {
            animalXP = PlayerPrefs.GetInt("pigXP");
            PlayerPrefs.SetInt("pigXP", PlayerPrefs.GetInt("pigXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 3)
        {
            animalXP = PlayerPrefs.GetInt("narwhalXP");
            PlayerPrefs.SetInt("narwhalXP", PlayerPrefs.GetInt("narwhalXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 4)
        {
            animalXP = PlayerPrefs.GetInt("penguinXP");
            PlayerPrefs.SetInt("penguinXP", PlayerPrefs.GetInt("penguinXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 5)
        {
            animalXP = PlayerPrefs.GetInt("sheepXP");
            PlayerPrefs.SetInt("sheepXP", PlayerPrefs.GetInt("sheepXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 6)
        {
            animalXP = PlayerPrefs.GetInt("polarBearXP");
            PlayerPrefs.SetInt("polarBearXP", PlayerPrefs.GetInt("polarBearXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 7)
        {
            animalXP = PlayerPrefs.GetInt("snakeXP");
            PlayerPrefs.SetInt("snakeXP", PlayerPrefs.GetInt("snakeXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 8)
        {
            animalXP = PlayerPrefs.GetInt("horseXP");
            PlayerPrefs.SetInt("horseXP", PlayerPrefs.GetInt("horseXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 9)
        {
            animalXP = PlayerPrefs.GetInt("chickenXP");
            PlayerPrefs.SetInt("chickenXP", PlayerPrefs.GetInt("chickenXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 10)
        {
            animalXP = PlayerPrefs.GetInt("wolfXP");
            PlayerPrefs.SetInt("wolfXP", PlayerPrefs.GetInt("wolfXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 11)
        {
            animalXP = PlayerPrefs.GetInt("batXP");
            PlayerPrefs.SetInt("batXP", PlayerPrefs.GetInt("batXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 12)
        {
            animalXP = PlayerPrefs.GetInt("crabXP");
            PlayerPrefs.SetInt("crabXP", PlayerPrefs.GetInt("crabXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 13)
        {
            animalXP = PlayerPrefs.GetInt("cucumberXP");
            PlayerPrefs.SetInt("cucumberXP", PlayerPrefs.GetInt("cucumberXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 14)
        {
            animalXP = PlayerPrefs.GetInt("dinosaurXP");
            PlayerPrefs.SetInt("dinosaurXP", PlayerPrefs.GetInt("dinosaurXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 15)
        {
            animalXP = PlayerPrefs.GetInt("elephantXP");
            PlayerPrefs.SetInt("elephantXP", PlayerPrefs.GetInt("elephantXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 16)
        {
            animalXP = PlayerPrefs.GetInt("goldfishXP");
            PlayerPrefs.SetInt("goldfishXP", PlayerPrefs.GetInt("goldfishXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 17)
        {
            animalXP = PlayerPrefs.GetInt("llamaXP");
            PlayerPrefs.SetInt("llamaXP", PlayerPrefs.GetInt("llamaXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 18)
        {
            animalXP = PlayerPrefs.GetInt("mummyXP");
            PlayerPrefs.SetInt("mummyXP", PlayerPrefs.GetInt("mummyXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 19)
        {
            animalXP = PlayerPrefs.GetInt("onionXP");
            PlayerPrefs.SetInt("onionXP", PlayerPrefs.GetInt("onionXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 20)
        {
            animalXP = PlayerPrefs.GetInt("pumpkinXP");
            PlayerPrefs.SetInt("pumpkinXP", PlayerPrefs.GetInt("pumpkinXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 21)
        {
            animalXP = PlayerPrefs.GetInt("redpandaXP");
            PlayerPrefs.SetInt("redpandaXP", PlayerPrefs.GetInt("redpandaXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 22)
        {
            animalXP = PlayerPrefs.GetInt("skeletonXP");
            PlayerPrefs.SetInt("skeletonXP", PlayerPrefs.GetInt("skeletonXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 23)
        {
            animalXP = PlayerPrefs.GetInt("spiderXP");
            PlayerPrefs.SetInt("spiderXP", PlayerPrefs.GetInt("spiderXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 24)
        {
            animalXP = PlayerPrefs.GetInt("squidXP");
            PlayerPrefs.SetInt("squidXP", PlayerPrefs.GetInt("squidXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 25)
        {
            animalXP = PlayerPrefs.GetInt("squirrelXP");
            PlayerPrefs.SetInt("squirrelXP", PlayerPrefs.GetInt("squirrelXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 26)
        {
            animalXP = PlayerPrefs.GetInt("tomatoXP");
            PlayerPrefs.SetInt("tomatoXP", PlayerPrefs.GetInt("tomatoXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 27)
        {
            animalXP = PlayerPrefs.GetInt("turtleXP");
            PlayerPrefs.SetInt("turtleXP", PlayerPrefs.GetInt("turtleXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 28)
        {
            animalXP = PlayerPrefs.GetInt("walrusXP");
            PlayerPrefs.SetInt("walrusXP", PlayerPrefs.GetInt("walrusXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 29)
        {
            animalXP = PlayerPrefs.GetInt("zombieXP");
            PlayerPrefs.SetInt("zombieXP", PlayerPrefs.GetInt("zombieXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 30)
        {
            animalXP = PlayerPrefs.GetInt("loliXP");
            PlayerPrefs.SetInt("loliXP", PlayerPrefs.GetInt("loliXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 31)
        {
            animalXP = PlayerPrefs.GetInt("tigerXP");
            PlayerPrefs.SetInt("tigerXP", PlayerPrefs.GetInt("tigerXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 32)
        {
            animalXP = PlayerPrefs.GetInt("ratXP");
            PlayerPrefs.SetInt("ratXP", PlayerPrefs.GetInt("ratXP") + score);
        } else if (PlayerPrefs.GetInt("Animal") == 33)
        {
            animalXP = PlayerPrefs.GetInt("ladpenguinXP");
            PlayerPrefs.SetInt("ladpenguinXP", PlayerPrefs.GetInt("ladpenguinXP") + score);
        }
        else if (PlayerPrefs.GetInt("Animal") == 34)
        {
            animalXP = PlayerPrefs.GetInt("catXP");
            PlayerPrefs.SetInt("catXP", PlayerPrefs.GetInt("catXP") + score);
        }
        else if (PlayerPrefs.GetInt("Animal") == 35)
        {
            animalXP = PlayerPrefs.GetInt("dogXP");
            PlayerPrefs.SetInt("dogXP", PlayerPrefs.GetInt("dogXP") + score);
        }
        else if (PlayerPrefs.GetInt("Animal") == 36)
        {
            animalXP = PlayerPrefs.GetInt("ghostXP");
            PlayerPrefs.SetInt("ghostXP", PlayerPrefs.GetInt("ghostXP") + score);
        }
        else if (PlayerPrefs.GetInt("Animal") == 37)
        {
            animalXP = PlayerPrefs.GetInt("giraffeXP");
            PlayerPrefs.SetInt("giraffeXP", PlayerPrefs.GetInt("giraffeXP") + score);
        }

        // The animal bar has two stages: below 1000 it fills toward 1000, from 1000 to 1999 toward
        // 2000, and at 2000 or more it stays full. For example, 1500 XP gives 0.75 * 0.984 =
        // 0.738.
        if (animalXP < 1000)
        {
            charaXPBarTransform.localScale = new Vector3(((animalXP / 1000f) * 0.984f), charaXPBarTransform.localScale.y, charaXPBarTransform.localScale.z);
        }
        else if (animalXP < 2000)
        {
            charaXPBarTransform.localScale = new Vector3(((animalXP / 2000f) * 0.984f), charaXPBarTransform.localScale.y, charaXPBarTransform.localScale.z);
        }
        else
        {
            charaXPBarTransform.localScale = new Vector3((0.984f), charaXPBarTransform.localScale.y, charaXPBarTransform.localScale.z);
        }

        yield return new WaitForSeconds(0.1f);
        // Thresholds reached before the tally are marked so that crossing them cannot start the
        // showcase. For example, animalXP 1200 sets only transformStopper2, so reaching 2000 can
        // still arm it.
        if(animalXP >= 2000){
            transformStopper = true;
        }
        if (animalXP >= 1000)
        {
            transformStopper2 = true;
        }

        // The label shows the current stage's target, such as "1500-2000", and drops the target
        // once 2000 is reached.
        for (textIndex = 0; textIndex < 5; textIndex++)
        {
            if (animalXP < 1000)
            {
                textCharaXP[textIndex].text = animalXP.ToString("f0") + "-1000";
            }
            else if (animalXP < 2000)
            {
                textCharaXP[textIndex].text = animalXP.ToString("f0") + "-2000";
            }
            else if (animalXP >= 2000)
            {
                textCharaXP[textIndex].text = animalXP.ToString("f0");
            }
        }
        // Asks the camera object to run its backBarMover handler, then after a pause moves the
        // camera 20 units back along z.
        MainScript.cam.SendMessage("backBarMover");
        yield return new WaitForSeconds(0.1f);

        MainScript.cam.transform.localPosition = new Vector3(MainScript.cam.transform.localPosition.x, MainScript.cam.transform.localPosition.y, (MainScript.cam.transform.localPosition.z - 20));

        // Target scale for the zoom tween, proportional to the camera's orthographic size; a size
        // of 3.18 gives scale 1.
        float amountScale = (MainScript.cam.orthographicSize / 3.18f);

        yield return new WaitForSeconds(0.75f);


        // Normal and easy mode keep separate high scores and leaderboards. A new best is stored,
        // lights the sparkles and is reported, on iOS only when the store reports loaded and
        // otherwise only with a Google Play connection.
        if (PlayerPrefs.GetInt("EasyMode") == 0)
        {
            if (score > PlayerPrefs.GetInt("HighScore"))
            {
                PlayerPrefs.SetInt("HighScore", score);
                sparkles.SetActive(true);
                if (ScreenCalibrate.iosMode == true)
                {
                    if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == true)
                    {
                        GameCenterManager.ReportScore(score, "leaderboard_scores");
                    }
                } else if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
                {
                    GooglePlayManager.Instance.SubmitScore("leaderboard_scores", score);
                }
            }
        }
        else
        {
            if (score > PlayerPrefs.GetInt("HighScoreEasy"))
            {
                PlayerPrefs.SetInt("HighScoreEasy", score);
                sparkles.SetActive(true);
                if (ScreenCalibrate.iosMode == true)
                {
                    if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == true)
                    {
                        GameCenterManager.ReportScore(score, "leaderboard_scores2");
                    }
                }
                else if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
                {
                    GooglePlayManager.Instance.SubmitScore("leaderboard_scores2", score);
                }
            }
        }

        //game center submit

        if (PlayerPrefs.GetInt("EasyMode") == 0)
        {
            if (score > PlayerPrefs.GetInt("HighScore"))
            {
                PlayerPrefs.SetInt("HighScore", score);
                sparkles.SetActive(true);
                if (ScreenCalibrate.iosMode == true)
                {
                    if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == true)
                    {
                        GameCenterManager.ReportScore(score, "leaderboard_scores");
                    }
                }
                else if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
                {
                    GooglePlayManager.Instance.SubmitScore("leaderboard_scores", score);
                }
            }
        }
        else
        {
            if (score > PlayerPrefs.GetInt("HighScoreEasy"))
            {
                PlayerPrefs.SetInt("HighScoreEasy", score);
                sparkles.SetActive(true);
                if (ScreenCalibrate.iosMode == true)
                {
                    if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == true)
                    {
                        GameCenterManager.ReportScore(score, "leaderboard_scores2");
                    }
                }
                else if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
                {
                    GooglePlayManager.Instance.SubmitScore("leaderboard_scores2", score);
                }
            }
        }

        // A completed quest adds 10 coins to this round's reward and increments the stored "quest"
        // counter.
        if (MainScript.questComplete == true)
        {
            questSparkles.SetActive(true);
            PlayerPrefs.SetInt("quest", PlayerPrefs.GetInt("quest") + 1);
            levelCoins = levelCoins + 10;
            for (textIndex = 0; textIndex < 5; textIndex++)
            {
                textAddCoins[textIndex].text = "+" + levelCoins;
            }
        }

        //used to match higher zoom effect below
        int zoomer = 20;
        // Sets this object's z to 20 before it is zoomed in.
        this.gameObject.transform.localPosition = new Vector3(this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y, zoomer);

        // Medal bands are 50 or less for bronze, 51 to 149 for silver and 150 or more for gold;
        // each award increments its stored medal count.
        if (score <= 50)
        {
            bronze.SetActive(true);
            PlayerPrefs.SetInt("bronzeMedal", PlayerPrefs.GetInt("bronzeMedal") + 1);
        }
        else if (score > 50 && score < 150)
        {
            silver.SetActive(true);
            PlayerPrefs.SetInt("silverMedal", PlayerPrefs.GetInt("silverMedal") + 1);
        }
        else if (score >= 150)
        {
            gold.SetActive(true);
            PlayerPrefs.SetInt("goldMedal", PlayerPrefs.GetInt("goldMedal") + 1);
        }

        //check coins and present

        if (coins >= coinage && presentOn == false && unlockCounter <= 37)
        {
            present.SetActive(true);
            presentOn = true;
        }
        //zooming effect
        LeanTween.scale(this.gameObject, new Vector3(amountScale, amountScale, amountScale), 2).setEase(LeanTweenType.easeOutElastic);

        //gotta add new coins to total
        levelCoins = levelCoins + MainScript.coins;


        // The "+N" coin label and its holder appear only when there are coins to add.
        if (levelCoins > 0)
        {
            for (textIndex = 0; textIndex < 5; textIndex++)
            {

                textAddCoins[textIndex].text = "+" + levelCoins;
            }
            addCoins.localScale = new Vector3(0.04300107f, 0.04300107f, 0.04300107f);
        }

        // After the zoom settles, the tally sound starts and readyToGo hands control to Update.
        yield return new WaitForSeconds(1.25f);
        myAudio.Play();
        readyToGo = true;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Everything here runs only while readyToGo is set; coroutines clear it to pause and set
        // it again to resume.
        if (readyToGo == true)
        {
            // The round's coins go into "totalCoins" on the first ready frame only.
            if(justOnce == false){
                PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") + levelCoins);
                justOnce = true;
            }
            // Step phase, one step per ready frame, chosen in this order: the XP tally while score
            // is positive, a pause when it reaches 0, then coins2, then levelCoins, then the
            // one-time save, then the showcase, and finally unblocking the buttons.
            if (clicked == false)
            {
                if (score > 0)
                {
                    // One score point moves into both player XP and animal XP each step, so a
                    // score of 120 takes 120 ready frames plus any level-up pauses.
                    score--;
                    currentXP++;
                    animalXP++;
                    // The showcase is armed when animalXP reaches 2000 or 1000 during the tally,
                    // unless that threshold was already reached before this round.
                    if (animalXP >= 2000 && transformStopper == false && doaTransform == false)
                    {
                        doaTransform = true;
                    }
                    if (animalXP >= 1000 && transformStopper2 == false && doaTransform == false)
                    {
                        doaTransform = true;
                    }
                    for (textIndex = 0; textIndex < 5; textIndex++)
                    {
                        textPlayerXP[textIndex].text = currentXP.ToString("f0") + "-" + neededXP.ToString("f0");
                    }
                    for (textIndex = 0; textIndex < 5; textIndex++)
                    {
                        if (animalXP < 1000)
                        {
                            textCharaXP[textIndex].text = animalXP.ToString("f0") + "-1000";
                        }
                        else if (animalXP < 2000)
                        {
                            textCharaXP[textIndex].text = animalXP.ToString("f0") + "-2000";
                        }
                        else if (animalXP >= 2000)
                        {
                            textCharaXP[textIndex].text = animalXP.ToString("f0");
                        }
                    }
                    currentXP2 = currentXP;
                    neededXP2 = neededXP;
                    levelBarTransform.localScale = new Vector3(((currentXP2 / neededXP2) * 0.984f), levelBarTransform.localScale.y, levelBarTransform.localScale.z);
                    if (animalXP < 1000)
                    {
                        charaXPBarTransform.localScale = new Vector3(((animalXP / 1000f) * 0.984f), charaXPBarTransform.localScale.y, charaXPBarTransform.localScale.z);
                    }
                    else if (animalXP < 2000)
                    {
                        charaXPBarTransform.localScale = new Vector3(((animalXP / 2000f) * 0.984f), charaXPBarTransform.localScale.y, charaXPBarTransform.localScale.z);
                    }
                    else
                    {
                        charaXPBarTransform.localScale = new Vector3((0.984f), charaXPBarTransform.localScale.y, charaXPBarTransform.localScale.z);
                    }
                    // When XP climbs one step from below neededXP it equals neededXP here, so
                    // leveller's reset to 0 carries no excess. Update stays paused until leveller
                    // sets readyToGo again.
                    if (currentXP >= neededXP)
                    {
                        readyToGo = false;
                        StartCoroutine(leveller());
                    }
                }
                else if (score == 0)
                {
                    // Score 0 stops the tally sound, pauses half a second through waiter3, and
                    // moves score to -1 so the coin branches run next.
                    myAudio.Stop();
                    StartCoroutine(waiter3());
                    readyToGo = false;
                    score--;
                }
                else if (coins2 > 0)
                {
                    // Each step moves one coin into coins, updates the labels and bar, plays the
                    // coin sound and pauses 0.02 seconds through waiter.
                    coins2--;
                    levelCoins--;
                    coins++;
                    for (textIndex = 0; textIndex < 5; textIndex++)
                    {
                        textAddCoins[textIndex].text = "+ " + levelCoins.ToString("f0");
                    }
                    for (textIndex = 0; textIndex < 5; textIndex++)
                    {
                        textCoins[textIndex].text = coins.ToString("f0");
                    }
                    coinsXPBar.localScale = new Vector3(((coins * 1.0f) / 150) * 0.984f, coinsXPBar.localScale.y, coinsXPBar.localScale.z);
                    if (coinsXPBar.localScale.x > 0.984f)
                    {
                        coinsXPBar.localScale = new Vector3(0.984f, coinsXPBar.localScale.y, coinsXPBar.localScale.z);
                    }
                    myAudio.PlayOneShot(coin);
                    // The present appears, growing from zero scale, the first time coins reach
                    // coinage while any animal is still locked.
                    if (coins >= coinage && presentOn == false && unlockCounter <= 37)
                    {
                        present.transform.localScale = new Vector3(0, 0, 0);
                        myAudio.PlayOneShot(presentSound);
                        present.SetActive(true);
                        presentOn = true;
                    }
                    StartCoroutine(waiter());
                    readyToGo = false;
                }
                else if (levelCoins > 0)
                {
                    // Same per-coin step for levelCoins; when it runs out, the "+N" label shrinks
                    // away and addCoins2 grows to its shown size.
                    levelCoins--;
                    coins++;
                    if (coins >= coinage && presentOn == false && unlockCounter <= 37)
                    {
                        present.transform.localScale = new Vector3(0, 0, 0);
                        myAudio.PlayOneShot(presentSound);
                        present.SetActive(true);
                        presentOn = true;
                    }
                    for (textIndex = 0; textIndex < 5; textIndex++)
                    {
                        textAddCoins[textIndex].text = "+ " + levelCoins.ToString("f0");
                    }
                    for (textIndex = 0; textIndex < 5; textIndex++)
                    {
                        textCoins[textIndex].text = coins.ToString("f0");
                    }
                    coinsXPBar.localScale = new Vector3(((coins * 1.0f) / 150) * 0.984f, coinsXPBar.localScale.y, coinsXPBar.localScale.z);
                    if (coinsXPBar.localScale.x > 0.984f)
                    {
                        coinsXPBar.localScale = new Vector3(0.984f, coinsXPBar.localScale.y, coinsXPBar.localScale.z);
                    }
                    myAudio.PlayOneShot(coin);
                    if (levelCoins <= 0)
                    {
                        LeanTween.scale(addCoins.gameObject, new Vector3(0, 0, 00), 0.5f).setEase(LeanTweenType.easeInBack);
                        LeanTween.scale(addCoins2.gameObject, new Vector3(0.008199848f, 0.008199848f, 0.008199848f), 0.5f).setEase(LeanTweenType.easeInBack);
                    }
                    StartCoroutine(waiter());
                    readyToGo = false;
                }
                else if (coins2 == 0)
                {
                    // Runs once, because taking coins2 to -1 stops this branch from matching
                    // again. It saves level, XP and coins, reports the leaderboards and sets
                    // allDone, then shows the next-level button unless the showcase is pending.
                    // readyToGo stays true, so the next frame moves on to the showcase or the
                    // final branch.
                    coins2--;
                    PlayerPrefs.SetInt("currentLevel", currentLevel);
                    PlayerPrefs.SetInt("currentXP", currentXP);
                    PlayerPrefs.SetInt("coins", coins);
                    submitHighScores();
                    //check coins and show present
                    if (coins >= coinage && presentOn == false && unlockCounter <= 37)
                    {
                        present.transform.localScale = new Vector3(0, 0, 0);
                        myAudio.PlayOneShot(presentSound);
                        present.SetActive(true);
                        presentOn = true;
                    }
                    allDone = true;
                    //scale barrel button
                    if (doaTransform == false)
                    {
                        scalerer();
                    }
                }
                else if (doaTransform == true)
                {
                    // Starts the showcase once; charaFancyMode makes the rotation below run every
                    // ready frame.
                    doaTransform = false;

                    charaFancyMode = true;
                    StartCoroutine(charaTransform());

                }
                else
                {
                    // Reached when every step is done and no showcase is pending.
                    buttonBlocker.SetActive(false);
                }
            }
            if (charaFancyMode == true)
            {
                charaRotate.transform.Rotate(Vector3.up * Time.deltaTime * amount);
            }
            // A click during the tally jumps to the end state at once; clicks are ignored after
            // allDone or once the showcase has finished.
            if (Input.GetMouseButtonUp(0) && clicked == false && allDone == false && afterFancy == false)
            {
                clicked = true;
                int levelsGained = 0;
                // All remaining score goes to the animal in one step, and the showcase checks are
                // repeated as in the per-frame path.
                animalXP = animalXP + score;
                neededXP = 90 + (currentLevel * 10);
                if (animalXP >= 2000 && transformStopper == false && doaTransform == false)
                {
                    doaTransform = true;
                }
                if (animalXP >= 1000 && transformStopper2 == false && doaTransform == false)
                {
                    doaTransform = true;
                }
                // Up to four level-ups are applied. For example, at level 3 with 100 of 120 XP and
                // a score of 300: 20 reaches level 4 (280 left, needs 130), 130 reaches level 5
                // (150 left, needs 140), 140 reaches level 6 (10 left, needs 150), and the fourth
                // check fails. Each level adds 10 to levelCoins.
                if (score >= (neededXP - currentXP))
                {
                    score = score - (neededXP - currentXP);
                    levelsGained++;
                    currentXP = 0;
                    currentLevel++;
                    neededXP = 90 + (currentLevel * 10);
                    levelCoins += 10;
                }
                if (score >= (neededXP - currentXP))
                {
                    score = score - (neededXP - currentXP);
                    levelsGained++;
                    currentXP = 0;
                    currentLevel++;
                    neededXP = 90 + (currentLevel * 10);
                    levelCoins += 10;
                }
                if (score >= (neededXP - currentXP))
                {
                    score = score - (neededXP - currentXP);
                    levelsGained++;
                    currentXP = 0;
                    currentLevel++;
                    neededXP = 90 + (currentLevel * 10);
                    levelCoins += 10;
                }
                if (score >= (neededXP - currentXP))
                {
                    score = score - (neededXP - currentXP);
                    levelsGained++;
                    currentXP = 0;
                    currentLevel++;
                    neededXP = 90 + (currentLevel * 10);
                    levelCoins += 10;
                }
                // Whatever score remains after the level-ups, 10 in that example, is added to
                // currentXP as it stands.
                currentXP = currentXP + score;
                myAudio.Stop();
                if (levelsGained > 0)
                {
                    // One star burst and 10 totalCoins per level gained, matching what leveller
                    // credits for each level.
                    Instantiate(stars, new Vector3(currentLevelComponent.transform.position.x, currentLevelComponent.transform.position.y - 0.3f, currentLevelComponent.transform.position.z - 0.2f), Quaternion.Euler(0, 0, 0));
                    PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") + 10 * levelsGained);
                }
                for (textIndex = 0; textIndex < 5; textIndex++)
                {
                    textLevel[textIndex].text = currentLevel.ToString("f0");
                }
                for (textIndex = 0; textIndex < 5; textIndex++)
                {
                    textPlayerXP[textIndex].text = currentXP.ToString("f0") + "-" + neededXP.ToString("f0");
                }
                for (textIndex = 0; textIndex < 5; textIndex++)
                {
                    if (animalXP < 1000)
                    {
                        textCharaXP[textIndex].text = animalXP.ToString("f0") + "-1000";
                    }
                    else if (animalXP < 2000)
                    {
                        textCharaXP[textIndex].text = animalXP.ToString("f0") + "-2000";
                    }
                    else if (animalXP >= 2000)
                    {
                        textCharaXP[textIndex].text = animalXP.ToString("f0");
                    }
                }
                currentXP2 = currentXP;
                neededXP2 = neededXP;
                levelBarTransform.localScale = new Vector3(((currentXP2 / neededXP2) * 0.984f), levelBarTransform.localScale.y, levelBarTransform.localScale.z);
                // The coins2 and levelCoins still pending are added in one step, and then the coin
                // bar and labels are refreshed.
                coins = coins + coins2;
                coins = coins + levelCoins;
                coinsXPBar.localScale = new Vector3(((coins * 1.0f) / 150) * 0.984f, coinsXPBar.localScale.y, coinsXPBar.localScale.z);
                if (coinsXPBar.localScale.x > 0.984f)
                {
                    coinsXPBar.localScale = new Vector3(0.984f, coinsXPBar.localScale.y, coinsXPBar.localScale.z);
                }
                for (textIndex = 0; textIndex < 5; textIndex++)
                {
                    textCoins[textIndex].text = coins.ToString("f0");
                }
                //check coins and show present
                if (coins >= coinage && presentOn == false && unlockCounter <= 37)
                {
                    present.transform.localScale = new Vector3(0, 0, 0);
                    myAudio.PlayOneShot(presentSound);
                    present.SetActive(true);
                    presentOn = true;
                }
                // Hides the "+N" label and shows addCoins2, as the per-step path does when
                // levelCoins runs out.
                LeanTween.scale(addCoins.gameObject, new Vector3(0, 0, 0), 0.5f).setEase(LeanTweenType.easeInBack);
                LeanTween.scale(addCoins2.gameObject, new Vector3(0.008199848f, 0.008199848f, 0.008199848f), 0.5f).setEase(LeanTweenType.easeInBack);
                // Same save and leaderboard report as the one-time branch; allDone is not set
                // here, but clicked keeps the step branches from running again.
                PlayerPrefs.SetInt("currentLevel", currentLevel);
                PlayerPrefs.SetInt("currentXP", currentXP);
                PlayerPrefs.SetInt("coins", coins);
                submitHighScores();
                buttonBlocker.SetActive(false);
                // Without a pending showcase, the next-level button appears right away, and the
                // quest panel slides in if a quest was completed.
                if (doaTransform == true)
                {
                    doaTransform = false;

                    charaFancyMode = true;
                    StartCoroutine(charaTransform());
                }
                else
                {
                    nextLevelButton.transform.localScale = new Vector3(1, 1, 1);
                    if (MainScript.questComplete == true)
                    {
                        quest2.SetActive(true);
                        LeanTween.moveLocal(questHolder.gameObject, new Vector3(-11.32f, questHolder.localPosition.y, questHolder.localPosition.z), 1).setEase(LeanTweenType.easeInOutQuad);
                    }
                }
            }
            // After the showcase, a click that did not land on the object named "Share3" (as
            // reported by Options.hit) dismisses it. The backdrop fades, charaHolder moves back
            // and shrinks, the banners slide down, and returnChara reparents it once the
            // half-second tweens end.
            if (Input.GetMouseButtonUp(0) && afterFancy == true && allDoner == false && Options.hit.transform.gameObject.name != "Share3")
            {
                StartCoroutine(returnChara());
                LeanTween.alpha(blackOut, 0, 0.5f);
                LeanTween.moveLocal(charaHolder, new Vector3(2.77f, -0.2f, 0), 0.5f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(charaHolder, new Vector3(1f, 1f, 1f), 0.5f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.moveLocal(congrats, new Vector3(0, congrats.transform.position.y - 1, 0), 0.5f).setEase(LeanTweenType.easeInQuad);
                LeanTween.moveLocal(congrats2, new Vector3(0, congrats2.transform.position.y - 1, 0), 0.5f).setEase(LeanTweenType.easeInQuad);
                buttonBlocker.SetActive(false);
                blackOut.SetActive(false);
                allDoner = true;
            }
        }
    }


	/// <summary>
	/// Refreshes the coin texts and bar from the saved "coins" value rather than the coins field,
	/// and shows the present under the same rule Update uses.
	/// </summary>
	public virtual void checker() 
	{
            for (textIndex = 0; textIndex < 5; textIndex++)
            {
                textCoins[textIndex].text = PlayerPrefs.GetInt("coins").ToString();
            }
            if (PlayerPrefs.GetInt("coins") >= coinage && presentOn == false && unlockCounter <= 37)
            {
                present.transform.localScale = new Vector3(0, 0, 0);
                myAudio.PlayOneShot(presentSound);
                present.SetActive(true);
                presentOn = true;
            }
            
        // Same 150-coin scale and clamp used elsewhere.
        coinsXPBar.localScale = new Vector3(((PlayerPrefs.GetInt("coins") * 1.0f) / 150) * 0.984f, coinsXPBar.localScale.y, coinsXPBar.localScale.z);
        if (coinsXPBar.localScale.x > 0.984f)
        {
            coinsXPBar.localScale = new Vector3(0.984f, coinsXPBar.localScale.y, coinsXPBar.localScale.z);
        }
	}


	/// <summary>
	/// Waits for the 0.5 second return tweens started in Update before putting charaHolder back
	/// under originalDaddy.
	/// </summary>
	public virtual IEnumerator returnChara() 
	{
		yield return new WaitForSeconds(0.5f);
		charaHolder.transform.parent = originalDaddy;
	}


	/// <summary>
	/// Showcase played when animalXP crosses a threshold. It dims the screen, blocks buttons,
	/// brings charaHolder forward under this object and makes it hop three times with tilts, then
	/// flashes white and switches on the fancy look.
	/// </summary>
	public virtual IEnumerator charaTransform() 
	{
		yield return new WaitForSeconds(0.5f);
		blackOut.SetActive(true);
		buttonBlocker.SetActive(true);
		// Stops the character's own rotation handler so the tweens below control it.
		charaRotate.SendMessage("stopRotate");
		
		LeanTween.alpha(blackOut, 1, 0.5f);
		// Reparenting under this object makes the following local moves relative to the results
		// panel.
		charaHolder.transform.parent = this.gameObject.transform;
		LeanTween.scale(charaHolder, new Vector3(1.25f, 1.25f, 1.25f), 0.5f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.moveLocal(charaHolder, new Vector3(0.32f, -0.76f, -0.7f), 0.5f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.rotate(charaRotate, new Vector3(0, 70, 0), 0.5f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.5f);
		myAudio.PlayOneShot(charaFancy);
		// Each hop is a spline out to a raised point and back; the three hops rise to y 1, 1.25
		// and 0.5. The first two are paired with a tilt out and back of 0.35 seconds each way,
		// matching the 0.7 second spline.
		LeanTween.moveSplineLocal(charaHolder, new Vector3[]{
			new Vector3(0,0,0),
			new Vector3(0.32f,-0.76f,-0.7f),
			new Vector3(0.32f,1,-0.7f),
			new Vector3(0.32f,-0.76f,-0.7f),
			new Vector3(0,0,0)}, 0.7f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.rotateZ(charaRotate, -25, 0.35f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.35f);
		LeanTween.rotateZ(charaRotate, 0, 0.35f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.35f);
		LeanTween.moveSplineLocal(charaHolder, new Vector3[]{
			new Vector3(0,0,0),
			new Vector3(0.32f,-0.76f,-0.7f),
			new Vector3(0.32f,1.25f,-0.7f),
			new Vector3(0.32f,-0.76f,-0.7f),
			new Vector3(0,0,0)}, 0.7f).setEase(LeanTweenType.easeOutQuad);
		LeanTween.rotateZ(charaRotate, 50, 0.35f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.35f);
		LeanTween.rotateZ(charaRotate, 0, 0.35f).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(0.35f);
		LeanTween.moveSplineLocal(charaHolder, new Vector3[]{
			new Vector3(0,0,0),
			new Vector3(0.32f,-0.76f,-0.7f),
			new Vector3(0.32f,0.5f,-0.7f),
			new Vector3(0.32f,-0.76f,-0.7f),
			new Vector3(0,0,0)}, 0.7f).setEase(LeanTweenType.easeOutQuad);
		// Stars burst above the character while whiteOut fades in for 0.1 seconds.
		Instantiate(stars, new Vector3(charaHolder.transform.position.x, charaHolder.transform.position.y + 1, charaHolder.transform.position.z - 0.4f), Quaternion.Euler(0, 0, 0));
		LeanTween.alpha(whiteOut, 1, 0.1f);
		yield return new WaitForSeconds(0.1f);
		confetti.SetActive(true);
		// The 2000 stage gets turnOnFancy2 and congrats2, while crossing only 1000 gets
		// turnOnFancy and congrats; the message is broadcast to charaHolder and all its children.
		if(animalXP >= 2000){
			charaHolder.BroadcastMessage("turnOnFancy2");
			congrats2.SetActive(true);
		} else {
			charaHolder.BroadcastMessage("turnOnFancy");
			congrats.SetActive(true);
		}
		LeanTween.alpha(whiteOut, 0, 0.1f);
        if (MainScript.questComplete == true)
        {
            quest2.SetActive(true);
            LeanTween.moveLocal(questHolder.gameObject, new Vector3(-11.32f, questHolder.localPosition.y, questHolder.localPosition.z), 1).setEase(LeanTweenType.easeInOutQuad);
        }
		// The next-level button grows in over one second while the flash fades.
		LeanTween.scale(nextLevelButton, new Vector3(1, 1, 1), 1);
		yield return new WaitForSeconds(0.4f);
		// Sets the spin speed Update uses while charaFancyMode is on; afterFancy then enables the
		// dismiss click.
		amount = -45;
		afterFancy = true;
	}

	/// <summary>
	/// Shows the next-level button with an elastic pop, sliding in the quest panel first if a quest
	/// was completed.
	/// </summary>
	public virtual void scalerer()
	{
        if (MainScript.questComplete == true)
        {
            quest2.SetActive(true);
            LeanTween.moveLocal(questHolder.gameObject, new Vector3(-11.32f, questHolder.localPosition.y, questHolder.localPosition.z), 1).setEase(LeanTweenType.easeInOutQuad);
        }
        LeanTween.scale(nextLevelButton, new Vector3(1, 1, 1), 1).setEase(LeanTweenType.easeOutElastic);
	}

    /// <summary>
    /// Level-up pause started by Update. It credits 10 to totalCoins, plays stars and a bounce on
    /// the level label, advances the level and adds 10 to levelCoins.
    /// </summary>
    public virtual IEnumerator leveller()
    {
        myAudio.Stop();
        PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") + 10);
        GameObject levelUp = (GameObject)Instantiate(stars, new Vector3(currentLevelComponent.position.x, currentLevelComponent.position.y - 0.3f, currentLevelComponent.position.z - 0.2f), Quaternion.Euler(0, 0, 0));
        Vector3 originalScale = currentLevelComponent.localScale;
        // The label is shrunk to zero and then tweened back to its saved scale, which gives a
        // pop-in.
        currentLevelComponent.localScale = new Vector3(0, 0, 0);
        yield return new WaitForSeconds(0.1f);
        LeanTween.scale(currentLevelComponent.gameObject, originalScale, 1).setEase(LeanTweenType.easeOutBounce);

        // The stars are parented to this object so they move with the panel.
        levelUp.transform.parent = this.gameObject.transform;
        currentXP = 0;
        currentLevel++;
        for (textIndex = 0; textIndex < 5; textIndex++)
        {
            textLevel[textIndex].text = currentLevel.ToString("f0");
        }
        // Going from level 4 to level 5, for example, raises neededXP from 130 to 140.
        neededXP = 90 + (currentLevel * 10);
        levelCoins += 10;
        yield return new WaitForSeconds(1);

        for (textIndex = 0; textIndex < 5; textIndex++)
        {
            textAddCoins[textIndex].text = "+" + levelCoins;
        }
        //game center level submit
        if (ScreenCalibrate.iosMode == true)
        {
            if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == true)
            {
                GameCenterManager.ReportScore(currentLevel, "leaderboard_level");
            }
        }
        else if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayManager.Instance.SubmitScore("leaderboard_level", currentLevel);
        }

        // Brings the "+N" label back with the new total and hides addCoins2.
        LeanTween.scale(addCoins2.gameObject, new Vector3(0, 0, 0), 0.5f).setEase(LeanTweenType.easeOutBack);
		LeanTween.scale(addCoins.gameObject, new Vector3(0.04300107f, 0.04300107f, 0.04300107f), 0.5f).setEase(LeanTweenType.easeOutBack);
        yield return new WaitForSeconds(1);
        // The tally sound resumes only if score is left; setting readyToGo hands control back to
        // Update.
        if (score != 0)
        {
            myAudio.Play();
        }
        readyToGo = true;
    }

	/// <summary>
	/// Brief 0.02 second pause between coin steps; Update clears readyToGo before starting it.
	/// </summary>
	public virtual IEnumerator waiter()
	{
		yield return new WaitForSeconds(0.02f);
		readyToGo = true;

	}

	/// <summary>
	/// Same as waiter, but with a 0.1 second pause.
	/// </summary>
	public virtual IEnumerator waiter2()
	{
		yield return new WaitForSeconds(0.1f);
		readyToGo = true;

	}

	/// <summary>
	/// Half-second pause after the score reaches zero, before the coins start moving.
	/// </summary>
	public virtual IEnumerator waiter3()
	{
		yield return new WaitForSeconds(0.5f);
		readyToGo = true;

	}

	/// <summary>
	/// Reports the saved level and both high scores, on iOS only when the store reports loaded and
	/// otherwise only with a Google Play connection; with neither, nothing is sent.
	/// </summary>
	public virtual void submitHighScores()
	{
		if (ScreenCalibrate.iosMode == true)
		{
			if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == true)
			{
				GameCenterManager.ReportScore(PlayerPrefs.GetInt("currentLevel"), "leaderboard_level");
				GameCenterManager.ReportScore(PlayerPrefs.GetInt("HighScore"), "leaderboard_scores");
				GameCenterManager.ReportScore(PlayerPrefs.GetInt("HighScoreEasy"), "leaderboard_scores2");
			}
		}
		else if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
			GooglePlayManager.Instance.SubmitScore("leaderboard_level", PlayerPrefs.GetInt("currentLevel"));
			GooglePlayManager.Instance.SubmitScore("leaderboard_scores", PlayerPrefs.GetInt("HighScore"));
			GooglePlayManager.Instance.SubmitScore("leaderboard_scores2", PlayerPrefs.GetInt("HighScoreEasy"));
		}
	}

	
}
