// The menu screens a test loads ("Scene - Options", "Trophies", "Trophies - Display", "Unlock"), made with the game's
// scripts and wired as the scene files would wire them; and the drags and holds a player makes on them. Art and sound
// are blank placeholders.
using UnityEngine;

namespace Game.Tests
{
	public static class MenuScenes
	{
		// The animals in the order of the game's lists (Animal, whichOne), by the names of their PlayerPrefs keys.
		public static readonly string[] Animals = { "goat", "cow", "pig", "narwhal", "penguin", "sheep", "polarBear",
			"snake", "horse", "chicken", "wolf", "bat", "crab", "cucumber", "dinosaur", "elephant", "goldfish", "llama",
			"mummy", "onion", "pumpkin", "redpanda", "skeleton", "spider", "squid", "squirrel", "tomato", "turtle",
			"walrus", "zombie", "loli", "tiger", "rat", "ladpenguin", "cat", "dog", "ghost", "giraffe" };

		// The name an animal's model gives its holder (FancyOn.namer); the first one is "Mr Goat".
		public static string Name(int animal)
		{
			return animal == 0 ? "Mr Goat" : char.ToUpper(Animals[animal][0]) + Animals[animal].Substring(1);
		}

		public static void Register()
		{
			Engine.RegisterScene("Scene - Options", 2, OptionsScreen);
			Engine.RegisterScene("Trophies", 3, Trophies);
			Engine.RegisterScene("Unlock", 4, Unlock);
			Engine.RegisterScene("Trophies - Display", 5, Display);
		}

		// A press on the named object, the mouse moved over the given places (fixed on the screen as they are now,
		// one frame each), then released.
		public static void Drag(string name, params Vector3[] through)
		{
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
			go.transform.SetParent(parent, false);
			go.transform.localPosition = local;
			return go;
		}

		static GameObject Box(string name, Transform parent, Vector3 local, Vector3 size)
		{
			var go = Part(name, parent, local);
			go.AddComponent<BoxCollider>().size = size;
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

		// Turns silver or golden when sent "silver" or "golden".
		static void Shiny(GameObject go)
		{
			Painted(go, "Plain");
			var shine = go.AddComponent<StandGolden>();
			shine.newMaterial = new Material { name = "Golden" };
			shine.newMaterial2 = new Material { name = "Silver" };
		}

		// An animal's model: FancyOn names its holder after the animal and shows the silver or golden look.
		static GameObject Model(int animal, Transform parent)
		{
			var model = Part(Name(animal) + " Model", parent, Vector3.zero);
			Painted(model, "Fur");
			var fancy = model.AddComponent<FancyOn>();
			fancy.namer = Name(animal);
			fancy.fancyStuff = Part("Fancy", model.transform, Vector3.zero);
			Shiny(fancy.fancyStuff);
			fancy.fancyStuff.SetActive(false);
			return model;
		}

		// A screen's camera: Options handles its hits, LoadScreenFinder takes over the loader.
		static Options MenuCamera(Vector3 position, Quaternion rotation, float size)
		{
			var go = new GameObject("Main Camera") { tag = "MainCamera" };
			go.transform.position = position;
			go.transform.rotation = rotation;
			go.AddComponent<Camera>().orthographicSize = size;
			go.AddComponent<LoadScreenFinder>();
			var options = go.AddComponent<Options>();
			options.cam = go.GetComponent<Camera>();
			options.myAudio = go.AddComponent<AudioSource>();
			return options;
		}

		// The rest of Options as blanks; what it makes while it runs stays unset.
		static void Blanks(Options options)
		{
			Engine.Blanks(options, 5);
			options.IAPGuy = null;
			options.loader = null;
			options.clickedObject = null;
		}

		// Music of a screen, turned down and up by messages.
		static GameObject Music(string name)
		{
			var music = new GameObject(name).AddComponent<VolumeChange>();
			music.haha = music.gameObject.AddComponent<AudioSource>();
			return music.gameObject;
		}

		static TextMesh[] Texts(string name)
		{
			var texts = new TextMesh[5];
			for (int i = 0; i < texts.Length; i++) texts[i] = new GameObject(name + " " + i).AddComponent<TextMesh>();
			return texts;
		}

		// The options: volume and bounce sliders, music, frame rate, controls and delete buttons, the stats panel to
		// the right and the controls panel to the left, and the way back.
		static void OptionsScreen()
		{
			var options = MenuCamera(new Vector3(3.31f, 8.5f, -6), Quaternion.identity, PlayerPrefs.GetFloat("camSize"));
			options.whichOne2 = true;
			options.volumeSlider = Slider("volume", 9.5f);
			options.volumeSlider2 = Slider("bouncy", 8.5f);
			options.headphonesOn = new GameObject("Headphones On");
			options.headPhonesOff = new GameObject("Headphones Off");
			options.headPhonesOff.SetActive(false);
			options.fpsText1 = new GameObject("60 FPS");
			options.fpsText2 = new GameObject("30 FPS");
			options.newBGM = new GameObject("Options BGM");
			string[] buttons = { "bgm", "fps", "ControlType", "delete", "stats", "Controls", "Back Button" };
			for (int i = 0; i < buttons.Length; i++) Box(buttons[i], null, new Vector3(i, 7, 0), new Vector3(0.8f, 0.8f, 0.1f));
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
			bar.GetComponent<BoxCollider>().center = new Vector3(1.875f, 0, 0);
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
			balls.bgmNew = options.newBGM = Music("Claw BGM");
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
				buttons[i].localScale = Vector3.zero;
			}
			options.button1 = buttons[0];
			options.button2 = buttons[1];
			options.button3 = buttons[2];
			options.button4 = buttons[3];
			options.button5 = buttons[4];
			var which = new GameObject("Which Button").AddComponent<WhichButton>();
			which.button1 = Box("play", cam, new Vector3(0, -2, 5), new Vector3(3, 1, 0.1f));
			which.button2 = Box("Get Coins", cam, new Vector3(0, -2, 5), new Vector3(3, 1, 0.1f));
			which.button3 = Part("All Unlocked", cam, new Vector3(0, -2, 5));
			foreach (var button in new[] { which.button1, which.button2, which.button3 }) button.SetActive(false);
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
		// looking at the row 6.5 to its right and picking the animal there, the buttons beside the pick and the
		// coins-to-XP panel.
		static void Trophies()
		{
			var rotation = Quaternion.Euler(16.85825f, 21.53902f, 0);
			Vector3 forward = rotation * Vector3.forward;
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
			picker.center = new Vector3(0, 0, reach + 0.9f);
			picker.size = new Vector3(0.4f, 0.4f, 0.4f);
			var mover = Upright(Box("mover", cam, Quaternion.Inverse(rotation) * new Vector3(0, -cam.position.y, -cam.position.z), new Vector3(62, 1, 1)));
			mover.GetComponent<BoxCollider>().isTrigger = true;
			Box("Background", null, new Vector3(0, 0, 2), new Vector3(1000, 100, 0.1f));
			select.font = Part("Name", cam, new Vector3(16.68f, 0.27f, 23.71f));
			select.font.AddComponent<TypogenicText>();
			select.fontTransform = select.font.transform;
			select.button1 = Upright(Box("Convert Go 2", cam, new Vector3(-4, 4.69f, 5), Vector3.one));
			select.button2 = Upright(Box("Unlock Now", cam, new Vector3(-4, 4.69f, 5), Vector3.one));
			select.button3 = Upright(Box("Claw", cam, new Vector3(-4, 4.69f, 5), Vector3.one));
			select.bgmNew = Music("Trophy BGM");
			Upright(Box("Back Button", cam, new Vector3(-5, 2.8f, 5), Vector3.one));
			Box("Collection", Upright(Part("Collection Holder", cam, new Vector3(5, -2.8f, 5))).transform, Vector3.zero, Vector3.one);

			var row = new GameObject("Trophies").transform;
			select.charaHolder = row.gameObject;
			for (int animal = 0; animal < Animals.Length; animal++)
			{
				var trophy = Box("Trophy " + animal, row, new Vector3(animal * 106.2f / Animals.Length, 0, 0), new Vector3(1.5f, 1.5f, 1.5f));
				trophy.tag = "Chara Picker";
				trophy.AddComponent<Rigidbody>();
				var on = trophy.AddComponent<TrophyOn>();
				on.whichOne = animal;
				on.camTransform = cam;
				on.stand = Part("Stand", trophy.transform, new Vector3(0, -0.7f, 0));
				Shiny(on.stand);
				var model = Model(animal, trophy.transform);
				var blackness = Part("Mesh", model.transform, Vector3.zero).AddComponent<TrophyBlackness>();
				blackness.whichOne = animal;
				blackness.myRend = Painted(blackness.gameObject, "Fur");
				blackness.newMaterial = new Material { name = "Black" };
				blackness.xpBar = Part("XP Bar", trophy.transform, new Vector3(0, -1, -0.8f));
				blackness.xpBar.AddComponent<XPBars>().whichOne = animal;
			}
			Conversion(options);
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
			chara.charaXPBarTransform = options.charaXPBarTransform = Part("Chara XP Bar", panel.transform, new Vector3(0, 0.2f, 0)).transform;
			chara.textCharaXP = options.textCharaXP = Texts("Chara XP");
			Engine.Blanks(chara);
			var bar = Part("Convert Bar", panel.transform, new Vector3(-3.8f, -1, 0));
			options.convertSlider = Box("Convert", bar.transform, new Vector3(0, 0, -0.05f), new Vector3(0.4f, 0.6f, 0.05f));
			Box("ConvertBacker", bar.transform, new Vector3(3.8f, 0, 0.05f), new Vector3(10, 0.8f, 0.05f));
			// Options places the handle by the finger's distance right of the camera: these make it follow the finger.
			options.amount2 = 100;
			options.amount = 3.8f - (cam.rotation * new Vector3(0, 0, 4)).x * 1.01f;
			options.textCoins = Texts("Coins");
			options.textXP = Texts("XP");
			Box("Convert Go", panel.transform, new Vector3(3, -2, 0), Vector3.one);
			Box("Exit Conversion", panel.transform, new Vector3(4.5f, 2.5f, 0), Vector3.one);
			var coins = new GameObject("Coins Text").AddComponent<CoinMinus>();
			coins.textCoins = Texts("Coins Shown");
			Engine.Blanks(coins);
			options.coinTexter2 = coins.gameObject;
			options.blackOut = Upright(Box("Blackout Convert", cam, new Vector3(0, 0, 3), new Vector3(20, 12, 0.1f)));
			options.blackOut.SetActive(false);
			panel.SetActive(false);
		}

		// The collection room, as far as leaving it goes.
		static void Display()
		{
			var options = MenuCamera(new Vector3(0, 0, -10), Quaternion.identity, 5);
			Box("Go Back Trophy", options.transform, new Vector3(-4, 3, 5), Vector3.one);
			Blanks(options);
		}
	}
}
