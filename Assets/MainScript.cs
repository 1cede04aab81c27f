/*
 * Runs one round of a grid-digging game from the camera object. Start reads saved progress from
 * PlayerPrefs, sizes the orthographic camera to the screen shape, picks this round's quest and
 * life time, resets the shared static state, and fills a pool of 15 biome splash objects. Every
 * frame, Update drains the life bar, advances the quest bar and depth score, shakes the camera,
 * and turns clicks, taps or arrow keys into a one-cell move or a rock strike, using the neighbour
 * blocks held in the static rightBlock/leftBlock/upBlock/downBlock fields. A move clears
 * readyAgain until a waiter coroutine restores it, and Destroyer plays the pooled particles and
 * sound for the dug block and hides it. When the timer runs out, flopDead plays the fall and then
 * PanCameraOut saves totals and sends messages to other objects.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

[System.Serializable]
public class MainScript : MonoBehaviour{
	//some of the raycasting stuff
	public Ray ray;
	/// <summary>
	/// Static, so it is shared beyond this instance. Every Physics.Raycast in Update writes into
	/// it, so after any of those calls it holds the latest result; on a miss its transform is null.
	/// </summary>
	[NonSerialized] public static RaycastHit hit;
	
	/// <summary>
	/// Length in seconds of every move and turn tween. waiter locks input for time + 0.01 seconds,
	/// and ResetCharaScale splits it into one third of waiting and two thirds of tweening.
	/// </summary>
	public float time;
	
	//if the player can move again
	public bool readyAgain;
	
	//if the player is dead
	[NonSerialized] public static bool dead;
	
	//just for the tutorial
	[NonSerialized] public static GameObject rightBlock;
	/// <summary>
	/// Each successful move sets all four neighbour statics to null. Without a newly stored block,
	/// a left, right or down move only tweens the character and digs nothing.
	/// </summary>
	[NonSerialized] public static GameObject leftBlock;
	[NonSerialized] public static GameObject upBlock;
	[NonSerialized] public static GameObject downBlock;
	/// <summary>
	/// These copies are refreshed from the statics at the start of every Update.
	/// </summary>
	public GameObject rightBlock2;
	public GameObject leftBlock2;
	public GameObject upBlock2;
	public GameObject downBlock2;
	
	/// <summary>
	/// Set when a press starts an action and cleared only by a new mouse-down hit, so holding the
	/// button acts just once per press. Keyboard input sets it but never checks it.
	/// </summary>
	public bool alreadyClicked;
	
	[NonSerialized] public static int cCounter;
	
	//the enterance
	public GameObject cloner;
	public Transform pause;
	
	//for shares
	public Texture2D shareTexture;
	
	//shaking stuff
	[NonSerialized] public static bool noMoreMovement;
	[NonSerialized] public static Camera cam;
	[NonSerialized] public static Transform camTransform;
	[NonSerialized] public static Vector3 originalPosCam;
	/// <summary>
	/// shakeAmount is the radius of a two-axis camera shake around originalPosCam and drops by 0.02
	/// per frame. shakeAmount3 works the same way on x only. shakeAmount2 is a fixed x-shake radius
	/// used while shakeTimer counts down, and shakeAmount4 jitters the character model instead of
	/// the camera.
	/// </summary>
	[NonSerialized] public static float shakeAmount;
	[NonSerialized] public static float shakeAmount2;
	[NonSerialized] public static float shakeAmount3;
	[NonSerialized] public static float shakeAmount4;
	[NonSerialized] public static float shakeTimer;
	
	//stuff for moving the buttons at the start
	public GameObject moveButtons;
	/// <summary>
	/// Cached in Start, together with the buttons' starting position that they return to after each
	/// move.
	/// </summary>
	public Transform moveButtonsTransform;
	public Vector3 clickedPosition; //where you originally clicked
	public Vector3 buttonsStartPos; //where the buttons will start at the begining of the game
	
	//the character and its components
	[NonSerialized] public static GameObject chara;
	[NonSerialized] public static Rigidbody rigidBod;
	[NonSerialized] public static Collider colliderer;
	[NonSerialized] public static GameObject charaModel;
	public Transform charaModelTransform;
	[NonSerialized] public static Transform charaTransform;
	/// <summary>
	/// Rest local position of the model, used as the centre of the shakeAmount4 jitter. flopDead
	/// overwrites it with the fallen pose.
	/// </summary>
	public Vector3 charaModelTransformOriginal;
	
	//starting scale for the character
	public float startScale;
	
	//particles for block breaking (and water)
	public GameObject pixelSplash;
	public GameObject glass;//for items?
	
	//how fast each block is to be destroyed
	public float speed;
	
	//main camera rotation
	public Quaternion rotation = Quaternion.identity;
	
	//the orientation for the camera rotations
	public bool whichOrientation;
	
	//different hit particles for landscape and portrait
	public GameObject landscapeHit;
	public GameObject portraitHit;
	
	//the pan
	public Transform camFocus;
	
	//the life bar's size and all
	[NonSerialized] public static float lifeTimer;
	public Transform lifeBarTransform;
	
	//if starting
	[NonSerialized] public static bool startRound;
	
	//the first font
	public GameObject backBar;
	public GameObject font;
	//the score
	public int score;
	//the Typogenic font component
	public TypogenicText component;
	//the real score
	public int oldScore;
	//the second font
	public GameObject coinsText2;
	//the Typogenic coin component
	public TypogenicText coinsText;
	//all the collected coins
	[NonSerialized] public static int coins;
	
	//to see if the player should be falling
	public bool faller;
	
	public GameObject colliderHolder;
	
	//which direction the character moves towards
	public int whichDirection;
	
	//the digging sounds
	public AudioClip dirt1;
	public AudioClip dirt2;
	public AudioClip dirt3;
	public AudioClip dirt4;
	public AudioClip dirt5;
	//mud
	public AudioClip mud1;
	public AudioClip mud2;
	public AudioClip mud3;
	public AudioClip mud4;
	public AudioClip mud5;
	//snow
	public AudioClip snow1;
	public AudioClip snow2;
	public AudioClip snow3;
	public AudioClip snow4;
	public AudioClip snow5;
	//urban
	public AudioClip urban1;
	public AudioClip urban2;
	public AudioClip urban3;
	public AudioClip urban4;
	public AudioClip urban5;
	//beach
	public AudioClip beach1;
	public AudioClip beach2;
	public AudioClip beach3;
	public AudioClip beach4;
	public AudioClip beach5;
	//forest
	public AudioClip forest1;
	public AudioClip forest2;
	public AudioClip forest3;
	public AudioClip forest4;
	public AudioClip forest5;
	//the audiosource
	public AudioSource audioThing;
	//the random generator
	public int ran;
	
	//when the player dies
	public AudioClip flopSound;
	
	//goat sounds
	[NonSerialized] public static AudioClip goat1;
	[NonSerialized] public static AudioClip goat2;
	[NonSerialized] public static AudioClip goat3;
	[NonSerialized] public static AudioClip goat4;
	//the audiosource for the goat
	public AudioSource goatAudio;
	
	//the amount of times the goat makes a sound
	public int goatVoice;
	
	//the stuff for the XP bar
	public GameObject XPBar;
	public Transform xpBARspot;
	public Transform XPBARoriginal;
	
	//the beginning to get the ball rollin'
	public int goer;
	
	//speaking
	public float amountSound;

	public GameObject moveButtonShield;
	
	public Transform walls;

	/// <summary>
	/// Set on the first PanCameraOut run, so later calls do nothing.
	/// </summary>
	public bool completelyDone;
	
	/// <summary>
	/// Counts only non-item blocks destroyed. It drives quest type 1 and is added to the saved
	/// stats at the end of the round.
	/// </summary>
	public int blocksDug;
	
	/// <summary>
	/// waiter clears it as soon as a move starts and FixedUpdate sets it again, so a new move needs
	/// at least one physics step after the last one began.
	/// </summary>
	public bool physicsReady;
	
	//the cake generator data
	[NonSerialized] public static int cakesGot;
	//the number of broken cubes
	[NonSerialized] public static int brokenCuber;
	
	//the beginning of highscore stuff
	public GameObject highScorer;
	public GameObject highScorer2;
	public GameObject highScorer3;
	public GameObject highScorer4;
	public GameObject highScoreStuff;
	public int highScore;
	public int newScore;
	public AudioClip highScoreSound;

	//the scores and coins on the back of the upside down player
	public TextMesh[] score2;
	public TextMesh[] coins2;
	
	//original Y
	public float originalY;
	public float originalX;
	
	//stuff from object pool particles
	public List<Transform> pixelSplashNew = new List<Transform>();
	public int pixelSplashCounter;
	public Transform[] glassNew;
	public int glassCounter;
	public Transform[] coinParticleNew;
	public int coinParticleCounter;
	
	//coin sounds
	public AudioClip coin1;
	public AudioClip coin2;
	public AudioClip coin3;
	public AudioClip coin4;
	
	//the cake particles
	public Transform[] cakeParticleNew;
	public int cakeParticleCounter;
	//the cake sounds
	public AudioClip cake1;
	public AudioClip cake2;
	public AudioClip cake3;
	public AudioClip cake4;
	public AudioClip cake5;
	
	//the new holder for particles
	public Transform pixelSplashHolder;
	
	//the new breakable particles (for biome changes)
	public GameObject pixelSplashFarm;
	public GameObject pixelSplashGraveyard;
	public GameObject pixelSplashArctic;
	public GameObject pixelSplashUrban;
	public GameObject pixelSplashBeach;
	public GameObject pixelSplashForest;
	/// <summary>
	/// Read from the "whichRow" preference. Values 0-5 choose the splash prefab in Start and the
	/// dig sound set in Destroyer.
	/// </summary>
	public int whichEnvironment;
	
	//the background music
	[NonSerialized] public static GameObject bgm;
	
	//the start of fixing a buy bug
	public bool readyUp;
	
	//the quest system
	[NonSerialized] public static int questType;
	public int amountQuest;
	[NonSerialized] public static int totalAmountQuest;
	public Transform questBarTransform;
	[NonSerialized] public static bool questComplete;
	public AudioClip questDone;
	public GameObject questConfetti;
	
	//new story stuff
	[NonSerialized] public static int rocksSmashed;
	[NonSerialized] public static int waterKilled;
	
	//easy mode!
	[NonSerialized] public static bool easyModeOn;
	public GameObject easyModeBanner;
	public GameObject easyModeBannerPauseOn;
	public GameObject easyModeBannerPauseOff;
	
	//how the gameplay of the game works
	public int playStyle;
	
	public GameObject rate;
	public GameObject tutorial;
	public GameObject specialOffer;
	
	public int myLevel;
	public GameObject quester;
	
	
	public virtual void backBarMover(){
		backBar.transform.parent = null;
	}
	
	//Use this for initialization
	public virtual void Start(){
		// The rating prompt appears only if the player has not rated yet, the three medal counts
		// sum to exactly 20, more than 3 quests are done and the level is at least 5.
		if(PlayerPrefs.GetInt("rated") == 0 && PlayerPrefs.GetInt("goldMedal")+PlayerPrefs.GetInt("silverMedal")+PlayerPrefs.GetInt("bronzeMedal") == 20 && PlayerPrefs.GetInt("quest") > 3 && PlayerPrefs.GetInt("currentLevel") >= 5){
			rate.SetActive(true);
		}
		
		// The tutorial opens only when the player has no medals of any kind.
		if(PlayerPrefs.GetInt("goldMedal")+PlayerPrefs.GetInt("silverMedal")+PlayerPrefs.GetInt("bronzeMedal") == 0){
			tutorial.SetActive(true);
		}
		
		// The offer shows when the unlock count equals offerCounter and is at most 5. Raising
		// offerCounter past the current count keeps it hidden until another unlock happens.
		if(PlayerPrefs.GetInt("AskedSpecialOffer") == 0 && PlayerPrefs.GetInt("TotalUnlocked") == PlayerPrefs.GetInt("offerCounter") && PlayerPrefs.GetInt("TotalUnlocked") <= 5){
			specialOffer.SetActive(true);
			PlayerPrefs.SetInt("offerCounter",PlayerPrefs.GetInt("TotalUnlocked")+1);
		}
		
		
		whichEnvironment = PlayerPrefs.GetInt("whichRow");
		if(bgm != null){
			bgm.SendMessage("normal2");
		}
		// The 3-second countdown that sets goer to 1 only starts if the title is already hidden.
		if(TitleHide.titleHidden == true){
			StartCoroutine_Auto(levelStart());
		}
		//new play styles stuff
		playStyle = PlayerPrefs.GetInt("PlayStyle");
		questComplete = false;
		rocksSmashed = 0;
		waterKilled = 0;
		RockFall.charaKilled = false;
		// Normal mode and easy mode keep separate high scores.
		highScore = PlayerPrefs.GetInt(PlayerPrefs.GetInt("EasyMode") == 1 ? "HighScoreEasy" : "HighScore");
		startRound = false;
		moveButtonsTransform = moveButtons.transform;
		buttonsStartPos = moveButtonsTransform.position;
		// These lookups go by object name. If any of these objects is missing, the .transform
		// reads that follow will throw.
		chara = GameObject.Find("CHARA");
		charaModel = GameObject.Find("CHARA MODEL");
		cloner = GameObject.Find("Cloner");
		//getting character stuff
		charaTransform = chara.transform;
		charaModelTransform = charaModel.transform;
		charaModelTransformOriginal = charaModelTransform.localPosition;
		readyAgain = true;
		startScale = charaTransform.localScale.x;
		cakesGot = 0;
		brokenCuber = 0;
		dead = false;
		cam = GetComponent<Camera>();
		// The orthographic size grows linearly with height/width: 3.4 at 0.5625, plus 0.7 for
		// every 0.1875 above that. For example, 1920x1080 gives 3.4, and 1024x768 gives (0.75 -
		// 0.5625) / 0.1875 = 1, so 4.1. OnApplicationPause repeats this calculation.
		float h = Screen.height;
		float w = Screen.width;
		var ratio = h / w;
		ratio -= 0.5625f;
		ratio /= 0.1875f;
		ratio = 3.4f + (0.7f * ratio);
		cam.orthographicSize = ratio;
		camTransform = cam.transform;
		rigidBod = chara.GetComponent<Rigidbody>();
		colliderer = chara.GetComponent<Collider>();
		component = font.GetComponent<TypogenicText>();
		coinsText = coinsText2.GetComponent<TypogenicText>();
		shakeAmount4 = 0;
		shakeAmount3 = 0;
		shakeAmount2 = 0.1f;
		shakeAmount = 0;
		myLevel = PlayerPrefs.GetInt("currentLevel");
		// The quest intro object opens only at level 3, before any quest has been completed.
		if(myLevel == 3 && PlayerPrefs.GetInt("quest") == 0){
			quester.SetActive(true);
		}
		//this round's quest: the five kinds in turn, a little more every five quests done
		questType = PlayerPrefs.GetInt("quest") % 5 + 1;
		// For example, quest 7 gives type 3 and a target of 2. Quest 20 gives type 1 with the
		// multiplier capped at 3, so 3 × 15 = 45 blocks.
		totalAmountQuest = PlayerPrefs.GetInt("quest") / 5 + 1;
		if(totalAmountQuest > 3){
			totalAmountQuest = 3;
		}
		if(questType == 1){
			totalAmountQuest = totalAmountQuest * 15;
		}
		
		// In easy mode the quest bar's parent is destroyed, and Update skips quest progress
		// whenever easyModeOn is true.
		if(PlayerPrefs.GetInt("EasyMode") == 1){
			lifeTimer = 15;
			easyModeOn = true;
			easyModeBanner.SetActive(true);
			easyModeBannerPauseOn.SetActive(true);
			easyModeBannerPauseOff.SetActive(false);
			Destroy(questBarTransform.parent.gameObject);
		}else{
			lifeTimer = 10;
			easyModeOn = false;
		}
		shakeTimer = 0;
		noMoreMovement = false;
		InsSpecialCubes.cakeCount = 0;
		audioThing = GetComponent<AudioSource>();
		coins = 0;
		amountSound = 0.75f;
		// Animal 5 plays goat sounds at a quarter of full volume instead of three quarters.
		if(PlayerPrefs.GetInt("Animal") == 5){
		amountSound = 0.25f;
		}
		// Builds the pool of 15 splash objects from the current biome's prefab. They are parented
		// under pixelSplashHolder, and Destroyer reuses them in turn.
		if(PlayerPrefs.GetInt("whichRow") == 0){
			for(int i = 0; i < 15; i += 1){
				GameObject splash = (GameObject)Instantiate(pixelSplashFarm, new Vector3(0,0,0), Quaternion.identity);
				splash.transform.parent = pixelSplashHolder;
				pixelSplashNew.Add(splash.transform);
			}
		}else if(PlayerPrefs.GetInt("whichRow") == 1){
			for(int i = 0; i < 15; i += 1){
				GameObject splash = (GameObject)Instantiate(pixelSplashGraveyard, new Vector3(0,0,0), Quaternion.identity);
				splash.transform.parent = pixelSplashHolder;
				pixelSplashNew.Add(splash.transform);
			}
		}else if(PlayerPrefs.GetInt("whichRow") == 2){
			for(int i = 0; i < 15; i += 1){
				GameObject splash = (GameObject)Instantiate(pixelSplashArctic, new Vector3(0,0,0), Quaternion.identity);
				splash.transform.parent = pixelSplashHolder;
				pixelSplashNew.Add(splash.transform);
			}
		}else if(PlayerPrefs.GetInt("whichRow") == 3){
			for(int i = 0; i < 15; i += 1){
				GameObject splash = (GameObject)Instantiate(pixelSplashUrban, new Vector3(0,0,0), Quaternion.identity);
				splash.transform.parent = pixelSplashHolder;
				pixelSplashNew.Add(splash.transform);
			}
		}else if(PlayerPrefs.GetInt("whichRow") == 4){
			for(int i = 0; i < 15; i += 1){
				GameObject splash = (GameObject)Instantiate(pixelSplashBeach, new Vector3(0,0,0), Quaternion.identity);
				splash.transform.parent = pixelSplashHolder;
				pixelSplashNew.Add(splash.transform);
			}
		}else if(PlayerPrefs.GetInt("whichRow") == 5){
			for(int i = 0; i < 15; i += 1){
				GameObject splash = (GameObject)Instantiate(pixelSplashForest, new Vector3(0,0,0), Quaternion.identity);
				splash.transform.parent = pixelSplashHolder;
				pixelSplashNew.Add(splash.transform);
			}
		}
		StartCoroutine_Auto(readyupper());
	}
	
	/// <summary>
	/// Delays tutorial input by 0.1 seconds, so the click that loaded the scene is not counted.
	/// </summary>
	public virtual System.Collections.IEnumerator  readyupper (){
		yield return new WaitForSeconds( 0.1f);
		readyUp = true;
	}
	
	/// <summary>
	/// After 3 seconds, sets goer to 1 only if no input has raised it yet.
	/// </summary>
	public virtual System.Collections.IEnumerator  levelStart (){
		yield return new WaitForSeconds( 3);
		if(goer <= 0){
			goer ++;
		}
	}

	public virtual void  Update (){
		// Copies the static neighbours into the serialized fields every frame.
		rightBlock2 = rightBlock;
		leftBlock2 = leftBlock;
		upBlock2 = upBlock;
		downBlock2 = downBlock;
		//the raycast
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		// Runs only on frames where the score changed. Each marker fires once, because it is
		// destroyed and then null-checked. With highScore 100, marker 3 fires above 25, marker 2
		// above 50, marker 4 above 75 and marker 1 above 100. The integer division rounds down, so
		// highScore 10 gives thresholds of 2, 5, 6 and 10.
		if(newScore != score){
			newScore = score;
			//4 stars
			if(highScorer != null && score > highScore){
				goatAudio.PlayOneShot(highScoreSound);
				Instantiate(highScoreStuff, highScorer.transform.position, Quaternion.Euler(0,180,180));
				Destroy(highScorer);
			}
			if(highScorer2 != null && score > highScore/2){
				goatAudio.PlayOneShot(highScoreSound);
				Instantiate(highScoreStuff, highScorer2.transform.position, Quaternion.Euler(0,180,180));
				Destroy(highScorer2);
			}
			if(highScorer3 != null && score > highScore/4){
				goatAudio.PlayOneShot(highScoreSound);
				Instantiate(highScoreStuff, highScorer3.transform.position, Quaternion.Euler(0,180,180));
				Destroy(highScorer3);
			}
			if(highScorer4 != null && score > (highScore/4)*3){
				goatAudio.PlayOneShot(highScoreSound);
				Instantiate(highScoreStuff, highScorer4.transform.position, Quaternion.Euler(0,180,180));
				Destroy(highScorer4);
			}
		}
		
		
		// In water, the fall speed is capped at 0.75 units/s, or at 0.1 units/s when the second
		// flag is set. Upward and sideways speeds are left unchanged.
		if(WaterPhysics.killGravity == true){
			if(rigidBod.velocity.y < -0.5f){
				rigidBod.velocity = new Vector3(rigidBod.velocity.x,-0.75f,rigidBod.velocity.z);
			}
		}
		if(WaterPhysics.killGravity2 == true){
			if(rigidBod.velocity.y < -0.1f){
				rigidBod.velocity = new Vector3(rigidBod.velocity.x,-0.1f,rigidBod.velocity.z);
			}
		}
		
		//stuff for the time
		if(startRound == true && dead == false){
			// The bar width is the time left divided by the full time, times 0.984, which is the
			// bar's full width. For example, 5 of 10 seconds gives 0.492. Once the time drops
			// below 0, the width goes negative, which triggers death.
			lifeTimer -= Time.deltaTime;
			if(easyModeOn == true){
				lifeBarTransform.localScale = new Vector3(lifeTimer/15*0.984f,lifeBarTransform.localScale.y,lifeBarTransform.localScale.z);
			}else{
				lifeBarTransform.localScale = new Vector3(lifeTimer/10*0.984f,lifeBarTransform.localScale.y,lifeBarTransform.localScale.z);
			}
			if(lifeBarTransform.localScale.x < 0){
				lifeBarTransform.localScale = new Vector3(0,lifeBarTransform.localScale.y,lifeBarTransform.localScale.z);
				// dead is set once here, so the food-death stat and flopDead run only once, even
				// though the bar stays at 0.
				if(dead == false){
					dead = true;
					PlayerPrefs.SetInt("foodDeath",PlayerPrefs.GetInt("foodDeath")+1);
					StartCoroutine_Auto(flopDead());
				}
			}
			if(lifeBarTransform.localScale.x > 0.984f){
				lifeBarTransform.localScale = new Vector3(0.984f,lifeBarTransform.localScale.y,lifeBarTransform.localScale.z);
			}
			//the quests!
			if(questComplete == false && easyModeOn == false && myLevel >= 3){
				if(questType == 1 && amountQuest != blocksDug){
					amountQuest ++;
					questBarTransform.localScale = new Vector3((amountQuest*1f)/(totalAmountQuest*1f)*0.984f,questBarTransform.localScale.y,questBarTransform.localScale.z);
				}else if(questType == 2 && amountQuest != coins){
					amountQuest ++;
					questBarTransform.localScale = new Vector3((amountQuest*1f)/(totalAmountQuest*1f)*0.984f,questBarTransform.localScale.y,questBarTransform.localScale.z);
				}else if(questType == 3 && amountQuest != cakesGot){
					amountQuest ++;
					questBarTransform.localScale = new Vector3((amountQuest*1f)/(totalAmountQuest*1f)*0.984f,questBarTransform.localScale.y,questBarTransform.localScale.z);
				}else if(questType == 4 && amountQuest != waterKilled){
					amountQuest ++;
					questBarTransform.localScale = new Vector3((amountQuest*1f)/(totalAmountQuest*1f)*0.984f,questBarTransform.localScale.y,questBarTransform.localScale.z);
				}else if(questType == 5 && amountQuest != rocksSmashed){
					amountQuest ++;
					questBarTransform.localScale = new Vector3((amountQuest*1f)/(totalAmountQuest*1f)*0.984f,questBarTransform.localScale.y,questBarTransform.localScale.z);
				}
				// Keeps the quest bar between 0 and the full width of 0.984.
				if(questBarTransform.localScale.x < 0){
					questBarTransform.localScale = new Vector3(0,questBarTransform.localScale.y,questBarTransform.localScale.z);
				}
				if(questBarTransform.localScale.x > 0.984f){
					questBarTransform.localScale = new Vector3(0.984f,questBarTransform.localScale.y,questBarTransform.localScale.z);
				}
				if(amountQuest >= totalAmountQuest){
					//complete the quest!
					questComplete = true;
					questConfetti.SetActive(true); //confetti!
					audioThing.PlayOneShot(questDone,2);
				}
			}
			//updating the score
			score = (int)(Mathf.Abs(charaTransform.position.y)+1);
			if(score > oldScore){
				for(int i = 0; i < 5; i += 1){
					score2[i].text = score.ToString("f0");
				}
				oldScore = score;
				LevelScript.passedScore = score;
			}
			
			
		}
		
		// Shaking stops after the round ends and while the time scale is at 0.1 or below.
		if(noMoreMovement == false && !(Time.timeScale <= 0.1f)){
			//camera shaking stuff
			if(shakeAmount4 > 0){
				Vector2 shakeOffset = UnityEngine.Random.insideUnitCircle * shakeAmount4;
				charaModelTransform.localPosition = new Vector3(charaModelTransformOriginal.x + shakeOffset.x,charaModelTransform.localPosition.y,charaModelTransform.localPosition.z);
				charaModelTransform.localPosition = new Vector3(charaModelTransform.localPosition.x,charaModelTransformOriginal.y + shakeOffset.y,charaModelTransform.localPosition.z);
			}
			if(shakeAmount > 0){
				Vector2 shakeOffset = UnityEngine.Random.insideUnitCircle * shakeAmount;
				shakeAmount -= 0.02f;
				camTransform.position = new Vector3(originalPosCam.x + shakeOffset.x,camTransform.position.y,camTransform.position.z);
				camTransform.position = new Vector3(camTransform.position.x,originalPosCam.y + shakeOffset.y,camTransform.position.z);
			}
			if(shakeAmount3 > 0){
				Vector2 shakeOffset = UnityEngine.Random.insideUnitCircle * shakeAmount3;
				shakeAmount3 -= 0.02f;
				camTransform.position = new Vector3(originalPosCam.x + shakeOffset.x,camTransform.position.y,camTransform.position.z);
			}
			// The timed shake only runs when the model jitter is not active. Unlike the other
			// shakes, it counts down by real frame time.
			if(shakeTimer > 0 && shakeAmount4 <= 0){
				Vector2 shakeOffset = UnityEngine.Random.insideUnitCircle * shakeAmount2;
				camTransform.position = new Vector3(originalPosCam.x + shakeOffset.x,camTransform.position.y,camTransform.position.z);
				shakeTimer -= Time.deltaTime;
			}
		}
		
		
		// Tilts the model by five degrees per unit of vertical speed, so falling at 2 units/s
		// gives -10 degrees.
		charaModelTransform.localEulerAngles = new Vector3(rigidBod.velocity.y*5,charaModelTransform.localEulerAngles.y,charaModelTransform.localEulerAngles.z);
			
		//raycasting...not really my favorite part...
		//if left clicked
		if(dead == false && goer > 0 && physicsReady == true && !(Time.timeScale <= 0.1f)){
			// Hits on objects named "Characters" or "Options" are ignored. A mouse-down elsewhere
			// re-arms alreadyClicked for this press.
			if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray,out hit, 1000) && hit.transform.name != "Characters" && hit.transform.name != "Options"){
				clickedPosition = hit.point;
				
				if(playStyle == 0){
					moveButtonsTransform.position = clickedPosition;
					// The buttons follow the click point, but their local z is forced to 2.
					moveButtonsTransform.localPosition = new Vector3(moveButtonsTransform.localPosition.x,moveButtonsTransform.localPosition.y,2);
				}
				alreadyClicked = false;
			}
			// Holding the button over the Right, Left or Down button acts on the first frame that
			// every lock is open.
			if (Input.GetMouseButton(0) && Physics.Raycast(ray,out hit, 1000) && readyAgain == true && alreadyClicked == false){
				if(rigidBod.velocity.y >= -0.002f){//making sure that a player can't move if they are falling
				if(hit.transform.name == "Right"){
					// A rock only turns the character and locks input; the character does not
					// move. Only layer-9 rocks get a lunge and the "breaker" message, with 1 for
					// right, 2 for left or 0 for down.
					if(rightBlock != null && rightBlock.tag == "Rock"){
						//break rock if there is one
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						LeanTween.rotate(charaModel,new Vector3(0,271,0),time).setEase(LeanTweenType.easeOutQuad);
						
						if(rightBlock.layer == 9){
							//if its a big stone
							StartCoroutine_Auto(rockJump2());
							rightBlock.SendMessage("breaker",1);
						}
					}else{
						//moving normally
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						whichDirection = 1;
						if(rightBlock != null){
							StartCoroutine_Auto(Destroyer(rightBlock));
						}
						if(rightBlock != null){
							rightBlock = null;
						}
						if(leftBlock != null){
							leftBlock = null;
						}
						if(upBlock != null){
							upBlock = null;
						}
						if(downBlock != null){
							downBlock = null;
						}
						moveButtonsTransform.position = buttonsStartPos;
						StartCoroutine_Auto(jump());
						LeanTween.move(chara,new Vector3(charaTransform.position.x+1,charaTransform.position.y,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
						LeanTween.rotate(charaModel,new Vector3(0,271,0),time).setEase(LeanTweenType.easeOutQuad);
					}
				}
				if(hit.transform.name == "Left"){
					if(leftBlock != null && leftBlock.tag == "Rock"){
						//break rock if there is one
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						LeanTween.rotate(charaModel,new Vector3(0,89,0),time).setEase(LeanTweenType.easeOutQuad);
						
						if(leftBlock.layer == 9){
							//if its a big stone
							StartCoroutine_Auto(rockJump3());
							leftBlock.SendMessage("breaker",2);
						}
					}else{
						//moving normally
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						whichDirection = 2;
						if(leftBlock != null){
							StartCoroutine_Auto(Destroyer(leftBlock));
						}
						if(rightBlock != null){
							rightBlock = null;
						}
						if(leftBlock != null){
							leftBlock = null;
						}
						if(upBlock != null){
							upBlock = null;
						}
						if(downBlock != null){
							downBlock = null;
						}
						moveButtonsTransform.position = buttonsStartPos;
						StartCoroutine_Auto(jump());
						LeanTween.move(chara,new Vector3(charaTransform.position.x-1,charaTransform.position.y,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
						LeanTween.rotate(charaModel,new Vector3(0,89,0),time).setEase(LeanTweenType.easeOutQuad);
					}
				}
				// Down is refused when there is no block below or the block is already broken or
				// is water.
				if(hit.transform.name == "Down" && downBlock != null && downBlock.tag != "BrokenBlock" && downBlock.tag != "Water"){
					if(downBlock.tag == "Rock"){
						//break rock if there is one
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						LeanTween.rotate(charaModel,new Vector3(0,0,0),time).setEase(LeanTweenType.easeOutQuad);
						
						if(downBlock.layer == 9){
							//if its a big stone
							StartCoroutine_Auto(rockJump1());
							downBlock.SendMessage("breaker",0);
						}
					}else{
						//moving normally
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						// The first downward move starts the life timer and the score.
						if(startRound == false){
							//start things up
							startRound = true;
						}
						whichDirection = 3;
						if(downBlock != null){
							StartCoroutine_Auto(Destroyer(downBlock));
						}
						if(rightBlock != null){
							rightBlock = null;
						}
						if(leftBlock != null){
							leftBlock = null;
						}
						if(upBlock != null){
							upBlock = null;
						}
						if(downBlock != null){
							downBlock = null;
						}
						moveButtonsTransform.position = buttonsStartPos;
						LeanTween.move(chara,new Vector3(charaTransform.position.x,charaTransform.position.y-1,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
						LeanTween.rotate(charaModel,new Vector3(0,0,0),time).setEase(LeanTweenType.easeOutQuad);
					}
				}
				}
			}
			// Release acts on the Center button and on the tap buttons, under the same locks as
			// holding.
			if (Input.GetMouseButtonUp(0) && Physics.Raycast(ray,out hit, 1000) && readyAgain == true && alreadyClicked == false){
				if(rigidBod.velocity.y >= -0.002f){//making sure that a player can't move if they are falling
				if(hit.transform.name == "Center" && downBlock != null && downBlock.tag != "BrokenBlock" && downBlock.tag != "Water"){
					if(downBlock.tag == "Rock"){
						//break rock if there is one
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						LeanTween.rotate(charaModel,new Vector3(0,0,0),time).setEase(LeanTweenType.easeOutQuad);
						
						if(downBlock.layer == 9){
							//if its a big stone
							StartCoroutine_Auto(rockJump1());
							downBlock.SendMessage("breaker",0);
						}
					}else{
						//moving normally
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						if(startRound == false){
							//start things up
							startRound = true;
						}
						whichDirection = 3;
						if(downBlock != null){
							StartCoroutine_Auto(Destroyer(downBlock));
						}
						if(rightBlock != null){
							rightBlock = null;
						}
						if(leftBlock != null){
							leftBlock = null;
						}
						if(upBlock != null){
							upBlock = null;
						}
						if(downBlock != null){
							downBlock = null;
						}
						moveButtonsTransform.position = buttonsStartPos;
						LeanTween.move(chara,new Vector3(charaTransform.position.x,charaTransform.position.y-1,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
						LeanTween.rotate(charaModel,new Vector3(0,0,0),time).setEase(LeanTweenType.easeOutQuad);
					}
				}
					
				//IMPORTANT STUFF!!!!!! tap style
				if(hit.transform.name == "TapMoveRight"){
					//PORTRAIT STUFF (the second one)
					if(playStyle == 2){
					hit.transform.localScale = new Vector3(0.14f,0.14f,0.14f);
					LeanTween.scale(hit.transform.gameObject,new Vector3(0.17f,0.17f,0.17f),0.12f).setEase(LeanTweenType.easeOutBack);
					}
					if(rightBlock != null && rightBlock.tag == "Rock"){
						//break rock if there is one
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						LeanTween.rotate(charaModel,new Vector3(0,271,0),time).setEase(LeanTweenType.easeOutQuad);
						
						if(rightBlock.layer == 9){
							//if its a big stone
							StartCoroutine_Auto(rockJump2());
							rightBlock.SendMessage("breaker",1);
						}
					}else{
						//moving normally
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						whichDirection = 1;
						if(rightBlock != null){
							StartCoroutine_Auto(Destroyer(rightBlock));
						}
						if(rightBlock != null){
							rightBlock = null;
						}
						if(leftBlock != null){
							leftBlock = null;
						}
						if(upBlock != null){
							upBlock = null;
						}
						if(downBlock != null){
							downBlock = null;
						}
						moveButtonsTransform.position = buttonsStartPos;
						StartCoroutine_Auto(jump());
						LeanTween.move(chara,new Vector3(charaTransform.position.x+1,charaTransform.position.y,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
						LeanTween.rotate(charaModel,new Vector3(0,271,0),time).setEase(LeanTweenType.easeOutQuad);
					}
				}
				if(hit.transform.name == "TapMoveLeft"){
					//PORTRAIT STUFF (the second one)
					if(playStyle == 2){
					hit.transform.localScale = new Vector3(0.14f,0.14f,0.14f);
					LeanTween.scale(hit.transform.gameObject,new Vector3(0.17f,0.17f,0.17f),0.12f).setEase(LeanTweenType.easeOutBack);
					}
					if(leftBlock != null && leftBlock.tag == "Rock"){
						//break rock if there is one
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						LeanTween.rotate(charaModel,new Vector3(0,89,0),time).setEase(LeanTweenType.easeOutQuad);
						
						if(leftBlock.layer == 9){
							//if its a big stone
							StartCoroutine_Auto(rockJump3());
							leftBlock.SendMessage("breaker",2);
						}
					}else{
						//moving normally
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						whichDirection = 2;
						if(leftBlock != null){
							StartCoroutine_Auto(Destroyer(leftBlock));
						}
						if(rightBlock != null){
							rightBlock = null;
						}
						if(leftBlock != null){
							leftBlock = null;
						}
						if(upBlock != null){
							upBlock = null;
						}
						if(downBlock != null){
							downBlock = null;
						}
						moveButtonsTransform.position = buttonsStartPos;
						StartCoroutine_Auto(jump());
						LeanTween.move(chara,new Vector3(charaTransform.position.x-1,charaTransform.position.y,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
						LeanTween.rotate(charaModel,new Vector3(0,89,0),time).setEase(LeanTweenType.easeOutQuad);
					}
				}
				if(hit.transform.name == "TapMoveDown" && downBlock != null && downBlock.tag != "BrokenBlock" && downBlock.tag != "Water"){
					//PORTRAIT STUFF (the second one)
					if(playStyle == 2){
					hit.transform.localScale = new Vector3(0.14f,0.14f,0.14f);
					LeanTween.scale(hit.transform.gameObject,new Vector3(0.17f,0.17f,0.17f),0.12f).setEase(LeanTweenType.easeOutBack);
					}
					if(downBlock.tag == "Rock"){
						//break rock if there is one
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						LeanTween.rotate(charaModel,new Vector3(0,0,0),time).setEase(LeanTweenType.easeOutQuad);
						
						if(downBlock.layer == 9){
							//if its a big stone
							StartCoroutine_Auto(rockJump1());
							downBlock.SendMessage("breaker",0);
						}
					}else{
						//moving normally
						readyAgain = false;
						StartCoroutine_Auto(waiter());
						alreadyClicked = true;
						goatCall();
						if(startRound == false){
							//start things up
							startRound = true;
						}
						whichDirection = 3;
						if(downBlock != null){
							StartCoroutine_Auto(Destroyer(downBlock));
						}
						if(rightBlock != null){
							rightBlock = null;
						}
						if(leftBlock != null){
							leftBlock = null;
						}
						if(upBlock != null){
							upBlock = null;
						}
						if(downBlock != null){
							downBlock = null;
						}
						moveButtonsTransform.position = buttonsStartPos;
						LeanTween.move(chara,new Vector3(charaTransform.position.x,charaTransform.position.y-1,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
						LeanTween.rotate(charaModel,new Vector3(0,0,0),time).setEase(LeanTweenType.easeOutQuad);
					}
				}
				}
			}
			
			// In PC mode, the arrow keys give the same moves as the buttons. They ignore
			// alreadyClicked, so each key press acts once readyAgain allows it.
			if(ScreenCalibrate.PCMode == true){
			if (Input.GetKeyDown("left") && readyAgain == true){
				if(rigidBod.velocity.y >= -0.002f){//making sure that a player can't move if they are falling
					if(leftBlock != null && leftBlock.tag == "Rock"){
						//break rock if there is one
						readyAgain = false;
						StartCoroutine_Auto(waiter5());
						alreadyClicked = true;
						goatCall();
						LeanTween.rotate(charaModel,new Vector3(0,89,0),time).setEase(LeanTweenType.easeOutQuad);
						
						if(leftBlock.layer == 9){
							//if its a big stone
							StartCoroutine_Auto(rockJump3());
							leftBlock.SendMessage("breaker",2);
						}
					}else{
						//moving normally
						readyAgain = false;
						StartCoroutine_Auto(waiter5());
						alreadyClicked = true;
						goatCall();
						whichDirection = 2;
						if(leftBlock != null){
							StartCoroutine_Auto(Destroyer(leftBlock));
						}
						if(rightBlock != null){
							rightBlock = null;
						}
						if(leftBlock != null){
							leftBlock = null;
						}
						if(upBlock != null){
							upBlock = null;
						}
						if(downBlock != null){
							downBlock = null;
						}
						moveButtonsTransform.position = buttonsStartPos;
						StartCoroutine_Auto(jump());
						LeanTween.move(chara,new Vector3(charaTransform.position.x-1,charaTransform.position.y,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
						LeanTween.rotate(charaModel,new Vector3(0,89,0),time).setEase(LeanTweenType.easeOutQuad);
					}
				}
			}
			if (Input.GetKeyDown("right") && readyAgain == true){
				if(rigidBod.velocity.y >= -0.002f){//making sure that a player can't move if they are falling
					if(rightBlock != null && rightBlock.tag == "Rock"){
						//break rock if there is one
						readyAgain = false;
						StartCoroutine_Auto(waiter5());
						alreadyClicked = true;
						goatCall();
						LeanTween.rotate(charaModel,new Vector3(0,271,0),time).setEase(LeanTweenType.easeOutQuad);
						
						if(rightBlock.layer == 9){
							//if its a big stone
							StartCoroutine_Auto(rockJump2());
							rightBlock.SendMessage("breaker",1);
						}
					}else{
						//moving normally
						readyAgain = false;
						StartCoroutine_Auto(waiter5());
						alreadyClicked = true;
						goatCall();
						whichDirection = 1;
						if(rightBlock != null){
							StartCoroutine_Auto(Destroyer(rightBlock));
						}
						if(rightBlock != null){
							rightBlock = null;
						}
						if(leftBlock != null){
							leftBlock = null;
						}
						if(upBlock != null){
							upBlock = null;
						}
						if(downBlock != null){
							downBlock = null;
						}
						moveButtonsTransform.position = buttonsStartPos;
						StartCoroutine_Auto(jump());
						LeanTween.move(chara,new Vector3(charaTransform.position.x+1,charaTransform.position.y,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
						LeanTween.rotate(charaModel,new Vector3(0,271,0),time).setEase(LeanTweenType.easeOutQuad);
					}
				}
			}
			if (Input.GetKeyDown("down") && readyAgain == true){
				if(rigidBod.velocity.y >= -0.002f){//making sure that a player can't move if they are falling
					if(downBlock != null && downBlock.tag != "BrokenBlock" && downBlock.tag != "Water"){
						if(downBlock.tag == "Rock"){
							//break rock if there is one
							readyAgain = false;
							StartCoroutine_Auto(waiter5());
							alreadyClicked = true;
							goatCall();
							LeanTween.rotate(charaModel,new Vector3(0,0,0),time).setEase(LeanTweenType.easeOutQuad);
							
							if(downBlock.layer == 9){
								//if its a big stone
								StartCoroutine_Auto(rockJump1());
								downBlock.SendMessage("breaker",0);
							}
						}else{
							//moving normally
							readyAgain = false;
							StartCoroutine_Auto(waiter5());
							alreadyClicked = true;
							goatCall();
							if(startRound == false){
								//start things up
								startRound = true;
							}
							whichDirection = 3;
							if(downBlock != null){
								StartCoroutine_Auto(Destroyer(downBlock));
							}
							if(rightBlock != null){
								rightBlock = null;
							}
							if(leftBlock != null){
								leftBlock = null;
							}
							if(upBlock != null){
								upBlock = null;
							}
							if(downBlock != null){
								downBlock = null;
							}
							moveButtonsTransform.position = buttonsStartPos;
							LeanTween.move(chara,new Vector3(charaTransform.position.x,charaTransform.position.y-1,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
							LeanTween.rotate(charaModel,new Vector3(0,0,0),time).setEase(LeanTweenType.easeOutQuad);
						}
					}
				}
			}
			}
		}
		// Tutorial advance: while goer is 1 or less and the title is hidden, input moves it on. A
		// click counts unless it hits the Pause object, and any other key always counts. Each
		// counted frame adds 1 to goer and sends "haha" to the camera's parent.
		if(Input.anyKey && goer <= 1 && readyUp == true && TitleHide.titleHidden == true){//if still in tutorial
			if(Input.GetMouseButtonUp(0) || Input.GetMouseButtonDown(0) || Input.GetMouseButton(0)){//if the mouse is clicked
				if(!(Time.timeScale <= 0.1f)){
				// A miss leaves hit.transform null, and that case is treated as "not Pause".
				Physics.Raycast(ray,out hit, 1000);
				if(Input.GetMouseButtonUp(0) && (hit.transform == null || hit.transform.name != "Pause")){//make sure its not paused
					goer ++;
					cam.transform.parent.gameObject.SendMessage("haha");
				}else if(hit.transform == null || hit.transform.name != "Pause"){ //PC
					goer ++;
					cam.transform.parent.gameObject.SendMessage("haha");
				}
				}
			}else{//anything goes!
				goer ++;
				cam.transform.parent.gameObject.SendMessage("haha");
			}
		}
	}
	
	/// <summary>
	/// Re-opens the physicsReady gate that waiter closes, once per physics step.
	/// </summary>
	public virtual void  FixedUpdate (){
		physicsReady = true;
	}
	
	/// <summary>
	/// Loads the "Unlock" scene after 0.2 seconds.
	/// </summary>
	public virtual System.Collections.IEnumerator  hurr2 (){
		yield return new WaitForSeconds( 0.2f);
		Application.LoadLevel("Unlock");
	}
	
	//to reset ready again
	public virtual System.Collections.IEnumerator  waiter (){
		// This runs before the first yield, so the gate closes in the same frame as the move. With
		// time at 0.12, input unlocks after 0.13 seconds.
		physicsReady = false;
		yield return new WaitForSeconds( time + 0.01f);
		readyAgain = true;
	}
	
	/// <summary>
	/// Same as waiter; the keyboard branches start this one.
	/// </summary>
	public virtual System.Collections.IEnumerator  waiter5 (){
		physicsReady = false;
		yield return new WaitForSeconds( time + 0.01f);
		readyAgain = true;
	}
	
	//for destroying
	public virtual System.Collections.IEnumerator  Destroyer ( GameObject toBeDestroyed  ){
		//if not the starting block or border block
			if(toBeDestroyed.tag != "Dummy"){
			//making the splash
				Vector3 pos = toBeDestroyed.transform.position;
			if(toBeDestroyed.tag == "item"){
				// The item pools are rings: glass cycles through 5 slots, and the coin and cake
				// pools through 7 each.
				glassNew[glassCounter].position = pos;
				glassNew[glassCounter].gameObject.SetActive(true);
				glassCounter ++;
				if(glassCounter >= 5){
					glassCounter = 0;
				}
				// The coin check matches by name, so both a placed "Coin" and a spawned
				// "Coin(Clone)" count.
				if(toBeDestroyed.name == "Coin(Clone)" || toBeDestroyed.name == "Coin"){
					coinParticleNew[coinParticleCounter].position = pos;
					coinParticleNew[coinParticleCounter].gameObject.SetActive(true);
					coinParticleCounter ++;
					if(coinParticleCounter >= 7){
						coinParticleCounter = 0;
					}
					coins ++;
					for(int i = 0; i < 5; i += 1){
						coins2[i].text = coins.ToString("f0");
					}
					// Random.Range with integers excludes its upper bound, so this draws 1-4 and
					// always plays one of the four coin clips.
					int audioer = UnityEngine.Random.Range(1,5);
					if(audioer == 1){
						audioThing.PlayOneShot(coin1,2);
					}else if(audioer == 2){
						audioThing.PlayOneShot(coin2,2);
					}else if(audioer == 3){
						audioThing.PlayOneShot(coin3,2);
					}else if(audioer == 4){
						audioThing.PlayOneShot(coin4,2);
					}
				}
				if(toBeDestroyed.name == "cake(Clone)" || toBeDestroyed.name == "Cake"){
					cakeParticleNew[cakeParticleCounter].position = pos;
					cakeParticleNew[cakeParticleCounter].gameObject.SetActive(true);
					cakeParticleCounter ++;
					if(cakeParticleCounter >= 7){
						cakeParticleCounter = 0;
					}
					// A cake adds time up to the mode's full timer. For example, 9 seconds plus
					// 2.5 gives 11.5, which is capped at 10.
					if(easyModeOn == true){ //gaining different amounts of seconds
						lifeTimer += 2.75f;
						if(lifeTimer > 15){
							lifeTimer = 15;
						}
					}else{
						lifeTimer += 2.5f;
						if(lifeTimer > 10){
							lifeTimer = 10;
						}
					}
					cakesGot ++;
					int audioer2 = UnityEngine.Random.Range(1,6);
					if(audioer2 == 1){
						audioThing.PlayOneShot(cake1,2);
					}else if(audioer2 == 2){
						audioThing.PlayOneShot(cake2,2);
					}else if(audioer2 == 3){
						audioThing.PlayOneShot(cake3,2);
					}else if(audioer2 == 4){
						audioThing.PlayOneShot(cake4,2);
					}else if(audioer2 == 5){
						audioThing.PlayOneShot(cake5,2);
					}
				}
			}else{
				//breakable particles
				pixelSplashNew[pixelSplashCounter].position = pos;
				pixelSplashNew[pixelSplashCounter].gameObject.SetActive(true);
				pixelSplashCounter ++;
				if(pixelSplashCounter >= 15){
					pixelSplashCounter = 0;
				}
				blocksDug ++;
			}		
			//sound new version
			ran = UnityEngine.Random.Range(1,6);
			if(whichEnvironment == 0){
				if(ran == 1){
					audioThing.PlayOneShot(dirt1);
				}else if(ran == 2){
					audioThing.PlayOneShot(dirt2);
				}else if(ran == 3){
					audioThing.PlayOneShot(dirt3);
				}else if(ran == 4){
					audioThing.PlayOneShot(dirt4);
				}else if(ran == 5){
					audioThing.PlayOneShot(dirt5);
				}
			}else if(whichEnvironment == 1){
				if(ran == 1){
					audioThing.PlayOneShot(mud1,0.5f);
				}else if(ran == 2){
					audioThing.PlayOneShot(mud2,0.5f);
				}else if(ran == 3){
					audioThing.PlayOneShot(mud3,0.5f);
				}else if(ran == 4){
					audioThing.PlayOneShot(mud4,0.5f);
				}else if(ran == 5){
					audioThing.PlayOneShot(mud5,0.5f);
				}
			}else if(whichEnvironment == 2){
				if(ran == 1){
					audioThing.PlayOneShot(snow1);
				}else if(ran == 2){
					audioThing.PlayOneShot(snow2);
				}else if(ran == 3){
					audioThing.PlayOneShot(snow3);
				}else if(ran == 4){
					audioThing.PlayOneShot(snow4);
				}else if(ran == 5){
					audioThing.PlayOneShot(snow5);
				}
			}else if(whichEnvironment == 3){
				if(ran == 1){
					audioThing.PlayOneShot(urban1);
				}else if(ran == 2){
					audioThing.PlayOneShot(urban2);
				}else if(ran == 3){
					audioThing.PlayOneShot(urban3);
				}else if(ran == 4){
					audioThing.PlayOneShot(urban4);
				}else if(ran == 5){
					audioThing.PlayOneShot(urban5);
				}
			}else if(whichEnvironment == 4){
				if(ran == 1){
					audioThing.PlayOneShot(beach1,1.5f);
				}else if(ran == 2){
					audioThing.PlayOneShot(beach2,1.5f);
				}else if(ran == 3){
					audioThing.PlayOneShot(beach3,1.5f);
				}else if(ran == 4){
					audioThing.PlayOneShot(beach4,1.5f);
				}else if(ran == 5){
					audioThing.PlayOneShot(beach5,1.5f);
				}
			}else if(whichEnvironment == 5){
				if(ran == 1){
					audioThing.PlayOneShot(forest1);
				}else if(ran == 2){
					audioThing.PlayOneShot(forest2);
				}else if(ran == 3){
					audioThing.PlayOneShot(forest3);
				}else if(ran == 4){
					audioThing.PlayOneShot(forest4);
				}else if(ran == 5){
					audioThing.PlayOneShot(forest5);
				}
			}
			}
			//gets put out of the way
			float mover = toBeDestroyed.transform.position.z-10;
			Vector3	cubePosition = toBeDestroyed.transform.position;
			cubePosition.z = mover;
			toBeDestroyed.transform.position = cubePosition;
			yield return new WaitForSeconds(0.02f);
			toBeDestroyed.SetActive(false);
			float mover2 = toBeDestroyed.transform.position.z+10;
			Vector3	cubePosition2 = toBeDestroyed.transform.position;
			cubePosition2.z = mover2;
			toBeDestroyed.transform.position = cubePosition2;
	}
	
	/// <summary>
	/// Keeps input locked for the full move time. With time at 0.3, it waits 0.1 seconds and then
	/// tweens back to startScale over 0.2 seconds.
	/// </summary>
	public virtual System.Collections.IEnumerator  ResetCharaScale (){
		readyAgain = false;
		yield return new WaitForSeconds(time/3);
		LeanTween.scale(chara,new Vector3(startScale,startScale,startScale),time/3*2).setEase(LeanTweenType.easeOutQuad);
		yield return new WaitForSeconds(time/3*2);
		readyAgain = true;
	}
	
	public virtual System.Collections.IEnumerator  PanCameraOut (){
		// The guard makes this coroutine run only once per round, however many times it is
		// started.
		if(completelyDone == false){
		// Adds this round's dug blocks, cakes and broken cubes to the saved totals.
		PlayerPrefs.SetInt("stats-BlocksDug",PlayerPrefs.GetInt("stats-BlocksDug")+blocksDug);
		completelyDone = true;
		camFocus = gameObject.transform;
		camFocus.parent = gameObject.transform;
		moveButtons.SetActive(false);
		walls.parent = null;
		PlayerPrefs.SetInt("totalCakes",PlayerPrefs.GetInt("totalCakes")+cakesGot);
		PlayerPrefs.SetInt("totalbrokenCubes",PlayerPrefs.GetInt("totalbrokenCubes")+brokenCuber);
		moveButtonShield.SetActive(false);
		cloner.SendMessage("specialRowEmptier");
		yield return new WaitForSeconds(0.25f);
		// The XP bar is shown at zero scale and z -20 so that other code can grow it. The pause
		// button shrinks over 0.25 seconds and is then destroyed.
		XPBar.transform.localScale = new Vector3(0,0,0);
		XPBar.SetActive(true);
		XPBar.transform.localPosition = new Vector3(XPBar.transform.localPosition.x,XPBar.transform.localPosition.y,-20);
		pause.DOScale(0,0.25f).SetEase(DG.Tweening.Ease.InQuad);
		yield return new WaitForSeconds(0.25f);
		Destroy(pause.gameObject);
		// If the character has no parent, it is attached to a remaining neighbour block, checking
		// down, then left, then right, so it moves with that block from then on.
		if(chara.transform.parent == null){
			if(downBlock != null){
				chara.transform.parent = downBlock.transform;
			}else if(leftBlock != null){
				chara.transform.parent = leftBlock.transform;
			}else if(rightBlock != null){
				chara.transform.parent = rightBlock.transform;
			}
		}
		// Stops all shaking before "goAway" and "dropper" are sent.
		noMoreMovement = true;
		cam.transform.parent.gameObject.SendMessage("goAway");
		cloner.SendMessage("dropper");
		}
	}
	
	//block breaking
	public virtual System.Collections.IEnumerator  jump (){
		// The pre-hop height is saved first, so the return tween goes back to it. Local x and z
		// are forced to 0. The hop is 0.3 units up over 0.04 seconds and back down over 0.08
		// seconds.
		originalY = charaModelTransform.localPosition.y;
		LeanTween.moveLocal(charaModel,new Vector3(0, charaModelTransform.localPosition.y + 0.3f,0),0.04f);
		yield return new WaitForSeconds(0.04f);
		LeanTween.moveLocal(charaModel,new Vector3(0, originalY,0),0.08f).setEase(LeanTweenType.easeOutQuad);
	}
	
	//for breaking big rocks (rock1)
	public virtual System.Collections.IEnumerator  rockJump1 (){
		originalY = charaModelTransform.localPosition.y;
		LeanTween.moveLocal(charaModel,new Vector3(0, charaModelTransform.localPosition.y + 0.3f,0),0.03f);
		yield return new WaitForSeconds(0.03f);
		LeanTween.moveLocal(charaModel,new Vector3(0, originalY,0),0.07f).setEase(LeanTweenType.easeOutQuad);
	}
	//big rock2
	public virtual System.Collections.IEnumerator  rockJump2 (){
		originalY = charaModelTransform.localPosition.y;
		originalX = charaModelTransform.localPosition.x;
		LeanTween.moveLocal(charaModel,new Vector3(charaModelTransform.localPosition.x + 0.3f,charaModelTransform.localPosition.y + 0.2f,0),0.03f);
		yield return new WaitForSeconds(0.03f);
		LeanTween.moveLocal(charaModel,new Vector3(originalX, originalY,0),0.07f).setEase(LeanTweenType.easeOutQuad);
	}
	//big rock3
	public virtual System.Collections.IEnumerator  rockJump3 (){
		originalY = charaModelTransform.localPosition.y;
		originalX = charaModelTransform.localPosition.x;
		LeanTween.moveLocal(charaModel,new Vector3(charaModelTransform.localPosition.x - 0.3f,charaModelTransform.localPosition.y + 0.2f,0),0.03f);
		yield return new WaitForSeconds(0.03f);
		LeanTween.moveLocal(charaModel,new Vector3(originalX, originalY,0),0.07f).setEase(LeanTweenType.easeOutQuad);
	}
	
	/// <summary>
	/// Each direction tips the model 90 degrees on z into its own offset pose over 0.2 seconds.
	/// With any other whichDirection, no fall pose plays, but the sound and camera pan still
	/// follow.
	/// </summary>
	public virtual System.Collections.IEnumerator  flopDead (){
		//new block falling animation
		if(whichDirection == 1){
			LeanTween.rotate(charaModel,new Vector3(0,charaModelTransform.eulerAngles.y,-90),0.2f).setEase(LeanTweenType.easeInQuad);
			LeanTween.moveLocal(charaModel,new Vector3(0,-0.24f,-0.17f),0.2f).setEase(LeanTweenType.easeInQuad);
		}
		if(whichDirection == 2){
			LeanTween.rotate(charaModel,new Vector3(0,charaModelTransform.eulerAngles.y,-90),0.2f).setEase(LeanTweenType.easeInQuad);
			LeanTween.moveLocal(charaModel,new Vector3(0,-0.24f,-0.13f),0.2f).setEase(LeanTweenType.easeInQuad);
		}
		if(whichDirection == 3){
			LeanTween.rotate(charaModel,new Vector3(0,charaModelTransform.eulerAngles.y,-90),0.2f).setEase(LeanTweenType.easeInQuad);
			LeanTween.moveLocal(charaModel,new Vector3(-0.18f,-0.25f,0),0.2f).setEase(LeanTweenType.easeInQuad);
		}
		yield return new WaitForSeconds(0.2f);
		audioThing.PlayOneShot(flopSound);
		// Saves the fallen pose as the rest position, so any later model jitter centres on it.
		charaModelTransformOriginal = charaModelTransform.localPosition;
		StartCoroutine_Auto(PanCameraOut());
	}
	
	//destroying nearby blocks if the player is pushed off by a power-up
	public virtual void  emptyBlocks (){
			if(rightBlock != null){
				rightBlock = null;
			}
			if(leftBlock != null){
				leftBlock = null;
			}
			if(upBlock != null){
				upBlock = null;
			}
			if(downBlock != null){
				downBlock = null;
			}
	}
	
	//new for big rocks
	//for the sound? sound/animation/movement in a direction
	public virtual System.Collections.IEnumerator  rockRight (){
		readyAgain = false;
		whichDirection = 1;
		LeanTween.cancel(charaModel);
		if(rightBlock != null){
			rightBlock = null;
		}
		if(leftBlock != null){
			leftBlock = null;
		}
		if(upBlock != null){
			upBlock = null;
		}
		if(downBlock != null){
			downBlock = null;
		}
		
		moveButtonsTransform.position = buttonsStartPos;
		StartCoroutine_Auto(jump());
		LeanTween.move(chara,new Vector3(charaTransform.position.x+1,charaTransform.position.y,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
		LeanTween.rotate(charaModel,new Vector3(0,271,0),time).setEase(LeanTweenType.easeOutQuad);
	
				yield return new WaitForSeconds(0.13f);
				readyAgain = true;
				
	}
	
	//new
	public virtual System.Collections.IEnumerator  rockDown (){
		readyAgain = false;
		whichDirection = 3;
		if(rightBlock != null){
			rightBlock = null;
		}
		if(leftBlock != null){
			leftBlock = null;
		}
		if(upBlock != null){
			upBlock = null;
		}
		if(downBlock != null){
			downBlock = null;
		}
		moveButtonsTransform.position = buttonsStartPos;
		LeanTween.move(chara,new Vector3(charaTransform.position.x,charaTransform.position.y-1,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
		LeanTween.rotate(charaModel,new Vector3(0,0,0),time).setEase(LeanTweenType.easeOutQuad);
	
				yield return new WaitForSeconds(0.13f);
				readyAgain = true;
				
	}
	
	//new
	public virtual System.Collections.IEnumerator  rockLeft (){
		readyAgain = false;
		whichDirection = 2;
		if(rightBlock != null){
			rightBlock = null;
		}
		if(leftBlock != null){
			leftBlock = null;
		}
		if(upBlock != null){
			upBlock = null;
		}
		if(downBlock != null){
			downBlock = null;
		}
		moveButtonsTransform.position = buttonsStartPos;
		StartCoroutine_Auto(jump());
		LeanTween.move(chara,new Vector3(charaTransform.position.x-1,charaTransform.position.y,charaTransform.position.z),time).setEase(LeanTweenType.easeOutQuad);
		LeanTween.rotate(charaModel,new Vector3(0,89,0),time).setEase(LeanTweenType.easeOutQuad);
	
				yield return new WaitForSeconds(0.13f);
				readyAgain = true;
				
	}
	
	//goat audio!
	public virtual void  goatCall (){
		// The first 6 calls play nothing. After that, each call draws 1-19 and plays a goat clip
		// on 1-4, a 4 in 19 chance, which resets the count.
		goatVoice ++;
		if(goatVoice > 6){
			int ran = UnityEngine.Random.Range(1,20);
			if(ran == 1){
				goatAudio.PlayOneShot(goat1,amountSound);
				goatVoice = 0;
			}else if(ran == 2){
				goatAudio.PlayOneShot(goat2,amountSound);
				goatVoice = 0;
			}else if(ran == 3){
				goatAudio.PlayOneShot(goat3,amountSound);
				goatVoice = 0;
			}else if(ran == 4){
				goatAudio.PlayOneShot(goat4,amountSound);
				goatVoice = 0;
			}
		}
	}
	
	/// <summary>
	/// Recomputes the orthographic size with the same height/width formula as Start.
	/// </summary>
	public virtual void OnApplicationPause (){
		cam = GetComponent<Camera>();
		float h = Screen.height;
		float w = Screen.width;
		var ratio = h / w;
		ratio -= 0.5625f;
		ratio /= 0.1875f;
		ratio = 3.4f + (0.7f * ratio);
		cam.orthographicSize = ratio;
	}
}
