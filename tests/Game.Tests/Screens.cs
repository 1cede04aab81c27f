// The menu screens a test loads ("Trophies - Display", "Trophies", "Scene - Options", "Unlock", "Present"), made with
// the game's scripts and wired as the scene files would wire them; the screens and parts tests build on their own; and
// the drags and holds a player makes on them. Art and sound are blank placeholders.
using UnityEngine;

namespace Game.Tests
{
	public static class Screens
	{
		// The animals in the order of the game's lists (Animal, whichOne), by the names of their PlayerPrefs keys.
		public static readonly string[] Animals = { "goat", "cow", "pig", "narwhal", "penguin", "sheep", "polarBear",
			"snake", "horse", "chicken", "wolf", "bat", "crab", "cucumber", "dinosaur", "elephant", "goldfish", "llama",
			"mummy", "onion", "pumpkin", "redpanda", "skeleton", "spider", "squid", "squirrel", "tomato", "turtle",
			"walrus", "zombie", "loli", "tiger", "rat", "ladpenguin", "cat", "dog", "ghost", "giraffe" };

		// The name an animal's model gives its holder (FancyOn.namer); the first one is "Mr Goat".
		public static string Name(int animal)
		{
			// The other names capitalize the key's first letter, so polarBear gives PolarBear.
			return animal == 0 ? "Mr Goat" : char.ToUpper(Animals[animal][0]) + Animals[animal].Substring(1);
		}

		// By the build indices VolumeChange reads: kept trophy music fades on the Farm (1), is not doubled on the way
		// back from the collection (2) and ends on the claw machine (5).
		public static void Register()
		{
			Engine.RegisterScene("Trophies - Display", 2, Display);
			Engine.RegisterScene("Trophies", 3, Trophies);
			Engine.RegisterScene("Scene - Options", 4, OptionsScreen);
			Engine.RegisterScene("Unlock", 5, Unlock);
			Engine.RegisterScene("Present", 6, PresentScreen);
		}

		// A press on the named object, the mouse moved over the given places (fixed on the screen as they are now,
		// one frame each), then released.
		public static void Drag(string name, params Vector3[] through)
		{
			// Converted before the press, so a camera that moves during the drag does not shift
			// the points.
			var screen = System.Array.ConvertAll(through, place => Camera.main.WorldToScreenPoint(place));
			Engine.Press(name);
			foreach (var point in screen)
			{
				Input.mousePosition = point;
				Engine.Frame();
			}
			Engine.Release();
		}

		// The mouse held down on the named object for the given time.
		public static void Hold(string name, float seconds)
		{
			Engine.Press(name);
			Engine.Run(seconds);
			Engine.Release();
		}

		// A click, then the half second Options waits before it takes another.
		public static void Tap(string name)
		{
			Engine.Click(name);
			Engine.Run(0.6f);
		}

		static GameObject Part(string name, Transform parent, Vector3 local)
		{
			var go = new GameObject(name);
			// Local values are kept as given. With no parent they are world values.
			go.transform.SetParent(parent, false);
			go.transform.localPosition = local;
			return go;
		}

		// A part the scripts hit, by name: a collider of the given size.
		public static GameObject Box(string name, Transform parent, Vector3 local, Vector3 size)
		{
			var go = Part(name, parent, local);
			go.AddComponent<BoxCollider>().size = size;
			return go;
		}

		// Held in the scene, switched off until a script shows it.
		static GameObject Hidden(GameObject go)
		{
			go.SetActive(false);
			return go;
		}

		// Stands square to the world's axes, whatever its parent's turn (a box is met as the box around it).
		static GameObject Upright(GameObject go)
		{
			go.transform.rotation = Quaternion.identity;
			return go;
		}

		static Renderer Painted(GameObject go, string material)
		{
			var renderer = go.AddComponent<Renderer>();
			renderer.material = new Material { name = material };
			return renderer;
		}

		// Turns silver or golden (the golden material by the given name) when sent "silver" or "golden".
		static GameObject Shiny(string name, Transform parent, Vector3 local, string golden)
		{
			var go = Part(name, parent, local);
			Painted(go, "Plain");
			var shine = go.AddComponent<StandGolden>();
			shine.newMaterial = new Material { name = golden };
			shine.newMaterial2 = new Material { name = "Silver" };
			return go;
		}

		// An animal's model: FancyOn names its holder after the animal and shows the silver or golden look.
		static GameObject Model(int animal, Transform parent)
		{
			var model = Part(Name(animal) + " Model", parent, Vector3.zero);
			Painted(model, "Fur");
			var fancy = model.AddComponent<FancyOn>();
			fancy.namer = Name(animal);
			fancy.fancyStuff = Hidden(Shiny("Fancy", model.transform, Vector3.zero, "Golden"));
			return model;
		}

		// A scene's camera at the given place and turn, showing the given half height.
		static Camera SceneCamera(Vector3 position, Quaternion rotation, float size)
		{
			var go = new GameObject("Main Camera") { tag = "MainCamera" };
			go.transform.position = position;
			go.transform.rotation = rotation;
			var cam = go.AddComponent<Camera>();
			cam.orthographicSize = size;
			return cam;
		}

		// A menu screen's camera: Options handles its hits, LoadScreenFinder takes over the loader.
		public static Options MenuCamera(Vector3 position, Quaternion rotation, float size)
		{
			var cam = SceneCamera(position, rotation, size);
			cam.gameObject.AddComponent<LoadScreenFinder>();
			var options = cam.gameObject.AddComponent<Options>();
			options.cam = cam;
			options.myAudio = cam.gameObject.AddComponent<AudioSource>();
			return options;
		}

		// The rest of Options as blanks; what it makes while it runs stays unset.
		public static void Blanks(Options options)
		{
			Engine.Blanks(options, 5);
			options.IAPGuy = null;
			options.loader = null;
			options.clickedObject = null;
		}

		// The game's music as the first scene leaves it (ScreenCalibrate): kept between scenes and known to the scripts.
		public static AudioSource Music()
		{
			AudioSource music = null;
			Engine.Build(() =>
			{
				music = Music("BGM", false).haha;
				// Kept across scene loads, and set on both MainScript and Options so either script
				// reaches the same object.
				Object.DontDestroyOnLoad(music.gameObject);
				MainScript.bgm = Options.bgm = music.gameObject;
			});
			return music;
		}

		// A scene's music: a source its VolumeChange plays, fades and, saved between scenes, keeps or ends by scene.
		static VolumeChange Music(string name, bool saver)
		{
			var music = new GameObject(name).AddComponent<VolumeChange>();
			music.haha = music.gameObject.AddComponent<AudioSource>();
			music.saver = saver;
			return music;
		}

		static TextMesh[] Texts(string name)
		{
			var texts = new TextMesh[5];
			for (int i = 0; i < texts.Length; i++) texts[i] = new GameObject(name + " " + i).AddComponent<TextMesh>();
			return texts;
		}

		// The options: volume and bounce sliders, music (its own, switched on as it opens), frame rate, controls and
		// delete buttons, the stats panel to the right and the controls panel to the left, the way back, and the test
		// sound heard even while the game is paused.
		static void OptionsScreen()
		{
			// PlayerPrefs.GetFloat gives 0 when camSize has not been saved, and the camera's size
			// is then 0.
			var options = MenuCamera(new Vector3(3.31f, 8.5f, -6), Quaternion.identity, PlayerPrefs.GetFloat("camSize"));
			options.gameObject.AddComponent<IgnoreSoundPause>().myAudio = options.myAudio;
			options.whichOne2 = true;
			options.volumeSlider = Slider("volume", 9.5f);
			options.volumeSlider2 = Slider("bouncy", 8.5f);
			options.headphonesOn = new GameObject("Headphones On");
			options.headPhonesOff = Hidden(new GameObject("Headphones Off"));
			options.fpsText1 = new GameObject("60 FPS");
			options.fpsText2 = new GameObject("30 FPS");
			var music = Music("Options Music", false);
			music.option = true;
			options.newBGM = Hidden(music.gameObject);
			new GameObject("Options BGM").AddComponent<optionsBGM>().bgmNew = options.newBGM;
			string[] buttons = { "bgm", "fps", "ControlType", "delete", "stats", "Controls", "Back Button" };
			// The buttons are one unit apart with 0.8 wide boxes, and the 0.2 gaps keep a hit from
			// reaching two buttons.
			for (int i = 0; i < buttons.Length; i++) Box(buttons[i], null, new Vector3(i, 7, 0), new Vector3(0.8f, 0.8f, 0.1f));
			// Behind the buttons and very wide, it catches the clicks that hit nothing else.
			Box("Background", null, new Vector3(0, 0, 2), new Vector3(1000, 100, 0.1f));
			Box("Back To Options", null, new Vector3(11.26f, 7, 0), new Vector3(0.8f, 0.8f, 0.1f));
			for (int which = 1; which <= 12; which++)
			{
				var stat = Part("Stat " + which, null, new Vector3(10 + which * 0.2f, 9, 0));
				stat.AddComponent<TypogenicText>();
				stat.AddComponent<Stats>().whichOne = which;
			}
			Blanks(options);
		}

		// A slider's bar, named as the hit it answers to, from x 0 to 3.75, and its knob (returned).
		static GameObject Slider(string name, float y)
		{
			var bar = Box(name, null, new Vector3(0, y, 0), new Vector3(4.5f, 0.5f, 0.1f));
			// Centred at 1.875, half of 3.75, the 4.5 wide box spans -0.375 to 4.125. That reaches
			// 0.375 past each end of the bar's travel.
			bar.GetComponent<BoxCollider>().center = new Vector3(1.875f, 0, 0);
			// The knob sits 0.1 in front of the bar.
			return Part(name + " Knob", bar.transform, new Vector3(0, 0, -0.1f));
		}

		// The claw machine: balls with locked animals dropped in at the spawn spots, the claw and its reach, the
		// buttons that steer it (grown once "play" is hit), and the play or get-coins button WhichButton picks.
		static void Unlock()
		{
			var options = MenuCamera(new Vector3(-5.06f, 0.47f, -30), Quaternion.identity, 5);
			options.unlockScene = true;
			var cam = options.transform;
			var holder = new GameObject("Machine Holder");
			var machine = Part("Machine", holder.transform, Vector3.zero).transform;
			options.machineHolder = holder;
			options.machine = machine;
			options.claw = Part("Claw", machine, new Vector3(1.105f, 0.5f, -1.132f)).transform;
			var reach = Box("Claw Reach", options.claw, new Vector3(0, -0.6f, 0), new Vector3(0.2f, 1.2f, 0.2f));
			reach.GetComponent<BoxCollider>().isTrigger = true;
			reach.AddComponent<Claw>();
			var balls = new GameObject("Ball Spawner").AddComponent<InsBalls>();
			balls.characterBall = Ball();
			balls.spawnSpot = new Transform[21];
			for (int i = 0; i < 21; i++)
				balls.spawnSpot[i] = Part("Spawn " + i, machine, new Vector3(-1.2f + 0.4f * (i % 7), -1.5f, -1.2f + 1.2f * (i / 7))).transform;
			balls.machine = machine;
			balls.cam = options.cam;
			balls.coins = Texts("Coins");
			balls.bgmNew = options.newBGM = Music("Claw BGM", false).gameObject;
			var coinsText = new GameObject("Coins Text").AddComponent<CoinMinus>();
			coinsText.textCoins = balls.coins;
			Engine.Blanks(coinsText);
			options.coinsText = coinsText.gameObject;
			var crane = new GameObject("Crane Sound").AddComponent<craneMovementSound>();
			crane.haha = crane.gameObject.AddComponent<AudioSource>();
			options.movement = crane.gameObject;
			string[] steering = { "left", "right", "up", "down", "grab" };
			var buttons = new Transform[steering.Length];
			for (int i = 0; i < steering.Length; i++)
			{
				buttons[i] = Box(steering[i], cam, new Vector3(-3 + 1.5f * i, -3.5f, 5), new Vector3(0.06f, 0.06f, 0.01f)).transform;
				// Shrunk to nothing until play is hit and they are grown.
				buttons[i].localScale = Vector3.zero;
			}
			options.button1 = buttons[0];
			options.button2 = buttons[1];
			options.button3 = buttons[2];
			options.button4 = buttons[3];
			options.button5 = buttons[4];
			var which = new GameObject("Which Button").AddComponent<WhichButton>();
			// Play and Get Coins share one place and both start hidden. WhichButton shows the one
			// that applies, or All Unlocked.
			which.button1 = Hidden(Box("play", cam, new Vector3(0, -2, 5), new Vector3(3, 1, 0.1f)));
			which.button2 = Hidden(Box("Get Coins", cam, new Vector3(0, -2, 5), new Vector3(3, 1, 0.1f)));
			which.button3 = Hidden(Part("All Unlocked", cam, new Vector3(0, -2, 5)));
			Box("Back Button", cam, new Vector3(-6, 4, 5), Vector3.one);
			Blanks(options);
		}

		// A ball of the claw machine: CharacterBalls puts a random locked animal in it.
		static GameObject Ball()
		{
			var ball = new GameObject("Ball");
			ball.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
			ball.AddComponent<Rigidbody>();
			var balls = ball.AddComponent<CharacterBalls>();
			balls.myTransform = ball.transform;
			for (int animal = 0; animal < Animals.Length; animal++)
				typeof(CharacterBalls).GetField("chara" + animal).SetValue(balls, Engine.Prefab(Model(animal, null)));
			return Engine.Prefab(ball);
		}

		// The trophy room: a trophy for each animal in a row that wraps round, the camera (Options, TrophySelect)
		// looking at the row 6.5 to its right and picking the animal there, the buttons beside the pick, the
		// coins-to-XP panel, the trophy music kept between scenes, the animals' sounds and the store.
		static void Trophies()
		{
			var rotation = Quaternion.Euler(16.85825f, 21.53902f, 0);
			Vector3 forward = rotation * Vector3.forward;
			// Placed at -forward * reach, the camera sits at x -6.5 and aims at the world origin,
			// where the row starts. forward.x is about 0.351 (sin 21.539° × cos 16.858°), so reach
			// is about 18.5.
			float reach = 6.5f / forward.x;
			var options = MenuCamera(-forward * reach, rotation, 3.4f);
			var cam = options.transform;
			options.selectScreen = true;
			var select = cam.gameObject.AddComponent<TrophySelect>();
			select.cam = options.cam;
			select.myTransform = cam;
			select.optioner = cam.gameObject;
			select.myAudio = options.myAudio;
			var picker = cam.gameObject.AddComponent<BoxCollider>();
			picker.isTrigger = true;
			// The picker lies 0.9 past the aimed point, along the line of sight.
			picker.center = new Vector3(0, 0, reach + 0.9f);
			picker.size = new Vector3(0.4f, 0.4f, 0.4f);
			// The offset (0, -y, -z) from the camera, turned into its local frame, puts the mover
			// at (-6.5, 0, 0) on the row's line. It is 62 wide along x.
			var mover = Upright(Box("mover", cam, Quaternion.Inverse(rotation) * new Vector3(0, -cam.position.y, -cam.position.z), new Vector3(62, 1, 1)));
			mover.GetComponent<BoxCollider>().isTrigger = true;
			Box("Background", null, new Vector3(0, 0, 2), new Vector3(1000, 100, 0.1f));
			select.font = Part("Name", cam, new Vector3(16.68f, 0.27f, 23.71f));
			select.font.AddComponent<TypogenicText>();
			select.fontTransform = select.font.transform;
			select.button1 = Upright(Box("Convert Go 2", cam, new Vector3(-4, 4.69f, 5), Vector3.one));
			select.button2 = Upright(Box("Unlock Now", cam, new Vector3(-4, 4.69f, 5), Vector3.one));
			select.button3 = Upright(Box("Claw", cam, new Vector3(-4, 4.69f, 5), Vector3.one));
			select.bgmNew = Music("Trophy Music", true).gameObject;
			var sounds = new GameObject("Animal Sounds").AddComponent<Sound>();
			sounds.myAudio = sounds.gameObject.AddComponent<AudioSource>();
			Engine.Blanks(sounds);
			Upright(Box("Back Button", cam, new Vector3(-5, 2.8f, 5), Vector3.one));
			Box("Collection", Upright(Part("Collection Holder", cam, new Vector3(5, -2.8f, 5))).transform, Vector3.zero, Vector3.one);

			var row = new GameObject("Trophies").transform;
			select.charaHolder = row.gameObject;
			for (int animal = 0; animal < Animals.Length; animal++)
			{
				// The trophies are 106.2 / 38, about 2.795, apart, so the last one sits at about
				// 103.4.
				var trophy = Box("Trophy " + animal, row, new Vector3(animal * 106.2f / Animals.Length, 0, 0), new Vector3(1.5f, 1.5f, 1.5f));
				trophy.tag = "Chara Picker";
				// Unity sends trigger messages only when one of the two colliders has a Rigidbody,
				// and the camera's picker has none.
				trophy.AddComponent<Rigidbody>();
				var on = trophy.AddComponent<TrophyOn>();
				on.whichOne = animal;
				// The store's "character_N" for the animal: cow to wolf 1-10, then crab on one less, the bat last (37).
				on.whichBuyer = animal == 11 ? 37 : animal < 11 ? animal : animal - 1;
				on.camTransform = cam;
				on.stand = Shiny("Stand", trophy.transform, new Vector3(0, -0.7f, 0), "Golden");
				var model = Model(animal, trophy.transform);
				var blackness = Part("Mesh", model.transform, Vector3.zero).AddComponent<TrophyBlackness>();
				blackness.whichOne = animal;
				blackness.myRend = Painted(blackness.gameObject, "Fur");
				blackness.newMaterial = new Material { name = "Black" };
				blackness.xpBar = Part("XP Bar", trophy.transform, new Vector3(0, -1, -0.8f));
				blackness.xpBar.AddComponent<XPBars>().whichOne = animal;
			}
			Conversion(options);
			new GameObject("IAP").AddComponent<inAppPurchaseINIT>();
			Engine.Blanks(select);
			select.selectedOne = null;
			select.originalHitObject = null;
			Blanks(options);
		}

		// The coins-to-XP panel, in front of the camera: the chosen animal turning on its stand, the slider whose
		// handle follows the finger, the coins and XP texts, the go and exit buttons, and the blackout after evolving.
		static void Conversion(Options options)
		{
			var cam = options.transform;
			var panel = Upright(Part("Conversion", cam, new Vector3(0, 0, 4)));
			options.conversion2 = panel;
			options.myAudio2 = panel.AddComponent<AudioSource>();
			options.charaHolder = Part("Chara Holder", panel.transform, new Vector3(0, 1, 0));
			options.charaRotate = Part("Chara Rotate", options.charaHolder.transform, Vector3.zero);
			var chara = Part("CHARA MODEL", options.charaRotate.transform, Vector3.zero).AddComponent<whichAnimalEveryTime>();
			for (int animal = 0; animal < Animals.Length; animal++)
				typeof(whichAnimalEveryTime).GetField(Animals[animal]).SetValue(chara, Model(animal, chara.transform));
			// One transform and one set of texts are shared by the model script and Options.
			chara.charaXPBarTransform = options.charaXPBarTransform = Part("Chara XP Bar", panel.transform, new Vector3(0, 0.2f, 0)).transform;
			chara.textCharaXP = options.textCharaXP = Texts("Chara XP");
			Engine.Blanks(chara);
			var bar = Part("Convert Bar", panel.transform, new Vector3(-3.8f, -1, 0));
			options.convertSlider = Box("Convert", bar.transform, new Vector3(0, 0, -0.05f), new Vector3(0.4f, 0.6f, 0.05f));
			Box("ConvertBacker", bar.transform, new Vector3(3.8f, 0, 0.05f), new Vector3(10, 0.8f, 0.05f));
			// Options places the handle by the finger's distance right of the camera: these make it follow the finger.
			options.amount2 = 100;
			// With the trophy camera's turn, rotation * (0, 0, 4) has x ≈ 1.405. That gives amount
			// ≈ 3.8 - 1.419 ≈ 2.38.
			options.amount = 3.8f - (cam.rotation * new Vector3(0, 0, 4)).x * 1.01f;
			options.textCoins = Texts("Coins");
			options.textXP = Texts("XP");
			Box("Convert Go", panel.transform, new Vector3(3, -2, 0), Vector3.one);
			Box("Exit Conversion", panel.transform, new Vector3(4.5f, 2.5f, 0), Vector3.one);
			var coins = new GameObject("Coins Text").AddComponent<CoinMinus>();
			coins.textCoins = Texts("Coins Shown");
			Engine.Blanks(coins);
			options.coinTexter2 = coins.gameObject;
			options.blackOut = Hidden(Upright(Box("Blackout Convert", cam, new Vector3(0, 0, 3), new Vector3(20, 12, 0.1f))));
			// Hidden until Options opens the conversion, with its children already wired.
			panel.SetActive(false);
		}

		// The collection room: the medals wobbling and the way back to the trophies.
		static void Display()
		{
			var options = MenuCamera(new Vector3(0, 0, -10), Quaternion.identity, 5);
			foreach (var medal in new[] { "Bronze Medal", "Silver Medal", "Gold Medal" })
				new GameObject(medal).AddComponent<Medal>().amount = 10;
			Box("Go Back Trophy", options.transform, new Vector3(-4, 3, 5), Vector3.one);
			Blanks(options);
		}

		// The present on its backerboard under a spotlight, the lid, the ten farm animals waiting hidden inside, the
		// confetti, lights and text shown once it opens.
		static void PresentScreen()
		{
			var cam = SceneCamera(new Vector3(0, 3, -10), Quaternion.identity, 5).transform;
			var holder = new GameObject("Present Holder");
			var present = holder.AddComponent<Present>();
			present.multiplier = 1;
			present.doIt = true;
			present.present = Part("Present Model", holder.transform, Vector3.zero);
			present.myTransform = present.present.transform;
			present.myTransform2 = Part("Ribbon", present.myTransform, Vector3.zero).transform;
			present.top = Part("Lid", present.myTransform, Vector3.zero);
			present.whiteOut = Part("White Out", cam, Vector3.zero);
			// White with alpha 0, so it starts fully transparent.
			present.whiteOut.AddComponent<Renderer>().material.color = new Color(1, 1, 1, 0);
			present.spotlighter = Hidden(new GameObject("Spotlight"));
			present.backerboard = new GameObject("Backerboard");
			present.backerboard2 = new GameObject("Backerboard 2");
			foreach (var shown in new[] { "confetti", "congrats", "lights", "chara" })
				typeof(Present).GetField(shown).SetValue(present, Hidden(new GameObject(shown)));
			for (int which = 0; which < 10; which++)
				typeof(Present).GetField("chara" + which).SetValue(present, Hidden(Part("Mr " + Animals[which], holder.transform, Vector3.zero)));
			present.unlockText = new GameObject("Unlock Text").AddComponent<TypogenicText>();
			present.audioer = holder.AddComponent<AudioSource>();
			present.myAudio2 = new GameObject("Drum Roll").AddComponent<AudioSource>();
			// The drum roll starts silent.
			present.myAudio2.volume = 0;
			present.clouds = Engine.Prefab(new GameObject("Clouds"));
			// GameObject.Find gives null if Music() has not built the BGM first.
			present.BGM = GameObject.Find("BGM");
			Engine.Blanks(present);
		}

		// A new session on the given platform, its screen holding the named buttons in a row before the camera, as the
		// screens whose buttons reach the store, sign-in, cloud and share plugins hold them: the coin counter and the
		// claw machine's play buttons that a purchase rechecks, the store set up by inAppPurchaseINIT. "Get Coins"
		// opens the coin packs' pop-up; the camera and the share buttons carry the plugins' message receivers.
		public static Options PluginScreen(bool ios, params string[] buttons)
		{
			Session.Fresh();
			ScreenCalibrate.iosMode = ios;
			Options options = null;
			Engine.Build(() =>
			{
				options = MenuCamera(new Vector3(0, 0, -10), Quaternion.identity, 5);
				var cam = options.transform;
				cam.gameObject.AddComponent<SavedGames>();
				Engine.Blanks(Part("Coins", cam, Vector3.zero).AddComponent<CoinMinus>(), 5);
				Engine.Blanks(Part("Play Buttons", cam, Vector3.zero).AddComponent<WhichButton>());
				for (int i = 0; i < buttons.Length; i++)
				{
					// The buttons are two apart from x -3, so the first three sit at -3, -1 and 1,
					// 10 in front of the camera.
					var button = Box(buttons[i], cam, new Vector3(2 * i - 3, -3, 10), Vector3.one);
					// The share buttons carry ScreenshotShare, the share plugin's receiver.
					if (buttons[i].StartsWith("Share")) button.AddComponent<ScreenshotShare>();
				}
				var popup = new GameObject("Buy Coins");
				Box("Buy Coins 1", popup.transform, new Vector3(-2, 0, 0), Vector3.one);
				Box("Exit IAP", popup.transform, new Vector3(2, 0, 0), Vector3.one);
				// The pop-up becomes a prefab. Its clones are named Buy Coins(Clone), the name a
				// test looks for after exiting.
				options.buyCoins = Engine.Prefab(popup);
				Blanks(options);
				new GameObject("IAP").AddComponent<inAppPurchaseINIT>();
			});
			return options;
		}

		// The test's own call: the player pays for the next purchase.
		public static void ApproveNextPurchase()
		{
			// The store is chosen by ScreenCalibrate.iosMode as it is at the moment of the call.
			if (ScreenCalibrate.iosMode) IOSInAppPurchaseManager.instance.ApproveNextPurchase();
			else AndroidInAppPurchaseManager.instance.ApproveNextPurchase();
		}

		// What the coin counter shows.
		public static string CoinsShown { get { return GameObject.Find("Coins").GetComponent<CoinMinus>().textCoins[0].text; } }

		// The MVP stands: the farm animals (MVP, the goat shown until it chooses) and all the animals (MVP2).
		public static void MvpStands()
		{
			var mvp = new GameObject("MVP").AddComponent<MVP>();
			foreach (var field in typeof(MVP).GetFields())
				if (field.FieldType == typeof(GameObject)) field.SetValue(mvp, OnStand(field.Name, mvp.transform, field.Name == "goat"));
			var mvp2 = new GameObject("MVP2").AddComponent<MVP2>();
			foreach (var field in typeof(MVP2).GetFields())
				if (field.FieldType == typeof(GameObject)) field.SetValue(mvp2, OnStand(field.Name, mvp2.transform, true));
		}

		// An animal on its stand: the model with a crown for the golden look, and the stand that turns silver or golden.
		static GameObject OnStand(string animal, Transform parent, bool active)
		{
			var holder = Part(animal, parent, Vector3.zero);
			var model = Model(System.Array.IndexOf(Animals, animal), holder.transform);
			// The crown is added after Model's Fancy child, so it is child 1 and the stand added
			// next is child 2.
			model.GetComponent<FancyOn>().fancyStuff2 = Hidden(Part("Crown", model.transform, Vector3.zero));
			Shiny("Stand", model.transform, Vector3.zero, "Gold");
			holder.SetActive(active);
			return holder;
		}

		// An animal on its stand: its model's FancyOn, and the stand's look.
		public static FancyOn Fancy(GameObject animal) { return animal.transform.GetChild(0).GetComponent<FancyOn>(); }
		/// <summary>
		/// Child 0 is the model. Child 2 of the model is the stand, after Fancy (0) and Crown (1).
		/// </summary>
		public static Renderer Stand(GameObject animal) { return animal.transform.GetChild(0).GetChild(2).GetComponent<Renderer>(); }

		// What the level holds for its looks and layout, added to the Farm once it is loaded: idle animations, bars and
		// bounds placed by the screen's size, parts that follow, rename or remove themselves, and scenery that turns off
		// out of sight.
		public static void FarmLooks()
		{
			var cam = Camera.main;
			Part("Title Animal", null, new Vector3(-2, 2, 0)).AddComponent<AnimalsTitle>().amount = 0.5f;
			Part("Giraffe Neck", null, new Vector3(2, 2, 0)).AddComponent<Giraffe>().amount = 0.2f;
			Part("Bouncer", null, new Vector3(0, 3, 0)).AddComponent<Bouncer>();
			Part("Sky", null, new Vector3(0, 4, 5)).AddComponent<Renderer>().gameObject.AddComponent<TextureScroll>().whichOne = true;
			var focus = Part("Focus", Part("Focus Parent", null, new Vector3(5, 0, 0)).transform, Vector3.zero).AddComponent<camFocusY>();
			focus.myTransform = focus.transform;
			focus.parentTransform = focus.transform.parent;
			// which takes the values 1 and 3 only.
			for (int which = 1; which <= 3; which += 2)
				Part("Bar " + which, cam.transform, Vector3.zero).AddComponent<moveBars>().whichOne = which;
			var bounds = new GameObject("Right Bound").AddComponent<BoundsScript>();
			bounds.whichOne = 2;
			bounds.UICam = cam;
			var uiCamera = new GameObject("UI Camera").AddComponent<Camera>();
			uiCamera.gameObject.AddComponent<ScreenChange>().cam = uiCamera;
			Part("Score Board", new GameObject("Board Holder").transform, Vector3.zero).AddComponent<noParent>();
			new GameObject("Banner").AddComponent<noParent>().whichOne = true;
			new GameObject("Sign").AddComponent<NameChange>().newName = "Farm Sign";
			Part("Falling Leaf", null, new Vector3(-3, 3, 0)).AddComponent<test>().amount = 2;
			Part("Farm Environment", null, new Vector3(0, 2, 5)).AddComponent<TurnOffEnvironment>();
			var fences = new GameObject("Fences").AddComponent<CheckerForOffObjects>();
			fences.objectsList.Add(Part("Fence", fences.transform, new Vector3(3, 1, 0)));
			fences.objectsList[0].AddComponent<TurnOffIfDisappear>();
			fences.amount = 1;
			var shadow = new GameObject("Shadow").AddComponent<PositionFollower>();
			shadow.myTransform = shadow.transform;
			// Needs the Farm's CHARA to be loaded, since Find gives null otherwise and .transform
			// throws.
			shadow.follower = GameObject.Find("CHARA").transform;
			new GameObject("Dust").AddComponent<Destroyer>().howLong = 0.5f;
			new GameObject("Loading Bar").AddComponent<DontDestroy>();
			new GameObject("Pop").AddComponent<LeanTweenIns>();
			var offer = new GameObject("Offer Text");
			offer.AddComponent<specialOfferText>().component = offer.AddComponent<TextMesh>();
		}
	}
}
