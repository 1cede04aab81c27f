/*
 * Shows the player's saved progress on a pause screen. Start reads XP, level, coins and two high
 * scores from PlayerPrefs, and reads the score and character XP from static fields set elsewhere.
 * It writes each value into five parallel TextMesh arrays and sizes two progress bars by their X
 * scale. Both bars use a fill ratio multiplied by 0.984, so a full bar stops just short of unit
 * width. The many other public fields are inspector references and flags that Start never reads.
 */
using DG.Tweening;
using System;
using UnityEngine;

[Serializable]
public class LevelScriptPause : MonoBehaviour
{
	public int currentXP;

	public float currentXP2;

	public int currentLevel;

	public int coins;

	public int coins2;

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

	public int score;

	[NonSerialized]
	public static int passedScore;

	public int animalXP;

	public GameObject stars;

	public AudioClip coin;

	public AudioClip charaFancy;

	public AudioSource myAudio;

	public bool readyToGo;

	public GameObject charaHolder;

	public GameObject charaRotate;

	public bool charaFancyMode;

	public float amount;

	public GameObject blackOut;

	public bool doaTransform;

	public GameObject whiteOut;

	public GameObject confetti;

	public GameObject congrats;

	public GameObject congrats2;

	public bool transformStopper;

	public bool transformStopper2;

	public int levelCoins;

	public GameObject sparkles;

	public GameObject present;

	public bool presentOn;

	public int coinage;

	public bool clicked;

	public GameObject nextLevelButton;

	public GameObject nextLevelButton2;

	public GameObject nextLevelButton3;

	public bool allDone;

	public bool afterFancy;

	public bool allDoner;

	public GameObject bronze;

	public GameObject silver;

	public GameObject gold;

	public AudioClip presentSound;

	public GameObject startUpSound;

	public GameObject startUpSound2;

	public GameObject startUpSound3;

	public GameObject fireworks;

	public TextMesh[] textCoins;

	public TextMesh[] textLevel;

	public TextMesh[] textPlayerXP;

	public TextMesh[] textCharaXP;

	public TextMesh[] textAddCoins;

	public TextMesh[] textHighScore;

	public TextMesh[] textHighScoreEasy;

	public TextMesh[] textScore;

	public int textIndex;

	public TextMesh textAddCoins2;

	public Transform addCoins2;

	public GameObject buttonBlocker;

	public GameObject newCharaHolder;

	/// <summary>
	/// Start copies this into animalXP, so it must be set before this component starts; otherwise
	/// it reads the default of 0.
	/// </summary>
	[NonSerialized]
	public static int animalXPPassed;

	public virtual void Start()
	{
		currentXP = PlayerPrefs.GetInt("currentXP");
		currentLevel = PlayerPrefs.GetInt("currentLevel");
		coins = PlayerPrefs.GetInt("coins");
		// The XP needed grows by 10 per level, starting at 90 for level 0; for example, level 3
		// needs 120. The result is only zero at level -9, so the division below has a nonzero
		// denominator for any saved level of 0 or more.
		neededXP = 90 + currentLevel * 10;
		score = LevelScript.passedScore;
		// Every loop writes indices 0 to 4, so each text array needs at least five entries or an
		// IndexOutOfRangeException is thrown. All the loops share the field textIndex as their
		// counter.
		for (textIndex = 0; textIndex < 5; textIndex++) textLevel[textIndex].text = currentLevel.ToString("f0");
		for (textIndex = 0; textIndex < 5; textIndex++) textPlayerXP[textIndex].text = currentXP.ToString("f0") + "-" + neededXP.ToString("f0");
		for (textIndex = 0; textIndex < 5; textIndex++) textCoins[textIndex].text = coins.ToString("f0");
		// The float copies make the division below fractional; integer division would give 0 until
		// the bar is full.
		currentXP2 = currentXP;
		neededXP2 = neededXP;
		// Example: 60 XP out of 120 needed gives 0.5 * 0.984 = 0.492.
		float levelFill = currentXP2 / neededXP2 * 0.984f;
		// localScale returns a struct copy, so the copy is edited and then assigned back.
		Vector3 levelScale = levelBarTransform.localScale;
		levelScale.x = levelFill;
		levelBarTransform.localScale = levelScale;
		for (textIndex = 0; textIndex < 5; textIndex++) textHighScore[textIndex].text = PlayerPrefs.GetInt("HighScore").ToString("f0");
		for (textIndex = 0; textIndex < 5; textIndex++) textHighScoreEasy[textIndex].text = PlayerPrefs.GetInt("HighScoreEasy").ToString("f0");
		animalXP = animalXPPassed;
		// There are two tiers. Below 1000 XP the bar is measured against 1000, from 1000 to 1999
		// against 2000, and from 2000 up it is drawn full. Example: 1500 gives 0.75 * 0.984 =
		// 0.738. At exactly 1000 the bar drops back to 0.492.
		if (animalXP < 1000)
		{
			float charaFill = animalXP / 1000f * 0.984f;
			Vector3 charaScale = charaXPBarTransform.localScale;
			charaScale.x = charaFill;
			charaXPBarTransform.localScale = charaScale;
		}
		else if (animalXP < 2000)
		{
			float charaFill = animalXP / 2000f * 0.984f;
			Vector3 charaScale = charaXPBarTransform.localScale;
			charaScale.x = charaFill;
			charaXPBarTransform.localScale = charaScale;
		}
		else
		{
			float charaFill = 0.984f;
			Vector3 charaScale = charaXPBarTransform.localScale;
			charaScale.x = charaFill;
			charaXPBarTransform.localScale = charaScale;
		}
		// The label follows the same tiers as the bar: 1500 shows "1500-2000", and 2000 or more
		// shows only the number.
		for (textIndex = 0; textIndex < 5; textIndex++)
			if (animalXP < 1000) textCharaXP[textIndex].text = animalXP.ToString("f0") + "-1000";
			else if (animalXP < 2000) textCharaXP[textIndex].text = animalXP.ToString("f0") + "-2000";
			else textCharaXP[textIndex].text = animalXP.ToString("f0");
	}
}
