// The scenes, as the host registers them: the objects each scene holds, made with the game's scripts and wired as the
// scene files would wire them. Art and sound are blank placeholders.
using UnityEngine;

namespace Play
{
	public static class Scenes
	{
		public static void Register()
		{
			Engine.RegisterScene("Scene - Screen Calibrate", 0, ScreenCalibrateScene);
			Engine.RegisterScene("Scene - Farm", 1, Farm);
		}

		static GameObject Camera(float size)
		{
			// Tagged MainCamera so Camera.main finds it, which moveBars and noParent rely on.
			var go = new GameObject("Main Camera") { tag = "MainCamera" };
			// At z -10, looking along +z, so objects at z 0 are in front of it.
			go.transform.position = new Vector3(0, 0, -10);
			go.AddComponent<Camera>().orthographicSize = size;
			return go;
		}

		// The loader shown between scenes: kept over the load, its parts slide out when sent "leave" and a tip shows.
		static GameObject ScreenChange()
		{
			var root = new GameObject("Screen Change");
			root.AddComponent<LoadScreen>().whichOne = 0;
			root.AddComponent<DontDestroy>();
			for (int part = 1; part <= 3; part++)
			{
				var go = new GameObject("Loader " + part);
				go.transform.SetParent(root.transform, false);
				go.AddComponent<LoadScreen>().whichOne = part;
			}
			var tips = new GameObject("Tips");
			tips.transform.SetParent(root.transform, false);
			Hidden(tips.AddComponent<Tips>(), tips.transform, "tip1", "tip2", "tip3", "tip4", "tip5", "tip6", "tip7", "tip8", "tip9");
			return Engine.Prefab(root);
		}

		// First run: the camera grows until marker 0 shows, marker 1 comes down and marker 2 up into view.
		static void ScreenCalibrateScene()
		{
			var cam = Camera(1);
			var bgm = new GameObject("BGM");
			bgm.AddComponent<VolumeChange>().haha = bgm.AddComponent<AudioSource>();
			var loader = ScreenChange();
			// One place per marker, read by whichOne 0 to 2. A z of 10 puts each marker ahead of
			// the camera it is parented to.
			var places = new[] { new Vector3(8, 0, 0), new Vector3(0, 10, 10), new Vector3(0, -10, 10) };
			for (int which = 0; which < 3; which++)
			{
				var marker = new GameObject("Calibrate " + which);
				marker.transform.SetParent(cam.transform, false);
				marker.transform.localPosition = places[which];
				var calibrate = marker.AddComponent<ScreenCalibrate>();
				calibrate.whichOne = which;
				calibrate.cam = cam.GetComponent<Camera>();
				calibrate.BGM = bgm;
				calibrate.screenChanger = loader;
				calibrate.PCMode2 = true;
			}
		}

		static GameObject Box(string name, string tag, Transform parent, Vector3 local, bool trigger = false)
		{
			var go = new GameObject(name) { tag = tag };
			// Passing false keeps the given values local, so positions are relative to the parent.
			// A null parent leaves the object at the root.
			go.transform.SetParent(parent, false);
			go.transform.localPosition = local;
			go.AddComponent<BoxCollider>().isTrigger = trigger;
			return go;
		}

		// A row of ten blocks, x -4 to 5, with the rock walls at its ends.
		static GameObject Row()
		{
			var row = new GameObject("ROW");
			for (int x = -4; x <= 5; x++) Box("Cube", "Block", row.transform, new Vector3(x, 0, 0));
			Box("Wall", "Rock", row.transform, new Vector3(-5, 0, 0));
			Box("Wall", "Rock", row.transform, new Vector3(6, 0, 0));
			return Engine.Prefab(row);
		}

		// A special row the Cloner shows over two rows' height, its pieces where the blocks were: stars and coins, or
		// blocks (the faller and blocker rows).
		static GameObject SpecialRow(string name, string piece, string tag)
		{
			var row = new GameObject(name);
			// Made inactive before its pieces are added, so the prefab stays unseen until the
			// Cloner shows a copy.
			row.SetActive(false);
			// Twenty pieces: ten per line, at y 0 and y 1.
			for (int y = 0; y <= 1; y++)
				for (int x = -4; x <= 5; x++) Box(piece, tag, row.transform, new Vector3(x, y, 0));
			return Engine.Prefab(row);
		}

		static GameObject Item(string name, string tag)
		{
			return Engine.Prefab(Box(name, tag, null, Vector3.zero));
		}

		// A cake, shown as a cake or an ice cream.
		static GameObject Cake()
		{
			var cake = Box("cake", "item", null, Vector3.zero);
			var get = cake.AddComponent<ItemGet>();
			get.cake = new GameObject("Cake Model");
			get.iceCream = new GameObject("Ice Cream");
			get.cake.transform.SetParent(cake.transform, false);
			get.iceCream.transform.SetParent(cake.transform, false);
			return Engine.Prefab(cake);
		}

		// The level: the character standing on the first row, the camera following it with MainScript and Options,
		// the move buttons and the title before it, and the Cloner building the rows below.
		static void Farm()
		{
			// At y 1, on top of the first row's blocks at y 0.
			var chara = Box("CHARA", "Chara", null, new Vector3(0, 1, 0));
			chara.AddComponent<Rigidbody>();
			var model = new GameObject("CHARA MODEL");
			model.transform.SetParent(chara.transform, false);
			model.AddComponent<charaBreathe>().amount = 0.05f;
			// Sensor 1 is right, 2 left, 3 up and 4 down, since the array is read at which - 1.
			var sensors = new[] { Vector3.right, -Vector3.right, Vector3.up, -Vector3.up };
			for (int which = 1; which <= 4; which++)
			{
				var sensor = Box("Sensor " + which, "charaCollide", chara.transform, sensors[which - 1], true);
				// Half-unit triggers one unit out from the centre, each on a neighbouring cell.
				sensor.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
				sensor.AddComponent<CollisionScript>().whichOne = which;
			}
			chara.AddComponent<AudioSource>();
			Engine.Blanks(chara.AddComponent<WaterPhysics>(), 3);

			var holder = new GameObject("Camera Holder");
			// The holder is a child of the character, so the camera moves with it.
			holder.transform.SetParent(chara.transform, false);
			var cam = Camera(3.4f);
			cam.transform.SetParent(holder.transform, false);
			cam.transform.localPosition = new Vector3(0, 0, -10);
			cam.AddComponent<AudioSource>();

			var buttons = new GameObject("Move Buttons");
			buttons.transform.SetParent(cam.transform, false);
			buttons.transform.localPosition = new Vector3(4, -1.5f, 2);
			Box("Center", "Untagged", buttons.transform, Vector3.zero);
			Box("Right", "Untagged", buttons.transform, new Vector3(1, 0, 0));
			Box("Left", "Untagged", buttons.transform, new Vector3(-1, 0, 0));
			Box("Down", "Untagged", buttons.transform, new Vector3(0, -1, 0));
			var pause = Box("Pause", "Untagged", cam.transform, new Vector3(5.5f, 3, 2));
			string[] menu = { "Options", "Characters", "Unlock" };
			// Three buttons along y -2.5, at x -5, -3.5 and -2.
			for (int i = 0; i < menu.Length; i++) Box(menu[i], "Untagged", cam.transform, new Vector3(-5 + 1.5f * i, -2.5f, 2));
			cam.AddComponent<LoadScreenFinder>();

			var titleHolder = new GameObject("Title Holder");
			titleHolder.transform.SetParent(cam.transform, false);
			titleHolder.transform.localPosition = new Vector3(0, 1, 5);
			var title = Box("TITLE", "Untagged", titleHolder.transform, Vector3.zero);
			title.transform.localScale = new Vector3(6, 2, 1);
			var hide = cam.AddComponent<TitleHide>();
			hide.title = title;
			for (int part = 1; part <= 2; part++)
			{
				var word = new GameObject("Title " + part);
				word.transform.SetParent(title.transform, false);
				word.AddComponent<Title>().myTransform = word.transform;
			}
			// These are Title 1 and Title 2 in the order the loop made them, so this must come
			// after that loop.
			hide.object1 = title.transform.GetChild(0).gameObject;
			hide.object2 = title.transform.GetChild(1).gameObject;
			hide.object3 = title;

			var main = cam.AddComponent<MainScript>();
			main.time = 0.15f;
			main.moveButtons = buttons;
			main.pause = pause.transform;
			main.XPBar = Results(cam.transform);
			var questBar = new GameObject("Quest Bar");
			questBar.transform.SetParent(new GameObject("Quest").transform, false);
			main.questBarTransform = questBar.transform;
			// Each name must match a public field of MainScript exactly, or GetField gives null
			// and SetValue throws. All of these start inactive.
			foreach (var hidden in new[] { "rate", "tutorial", "specialOffer", "quester", "questConfetti", "easyModeBanner", "easyModeBannerPauseOn" })
			{
				var go = new GameObject(hidden);
				go.SetActive(false);
				typeof(MainScript).GetField(hidden).SetValue(main, go);
			}
			HighScoreMarkers(main);
			Engine.Blanks(main, 7);
			var options = cam.AddComponent<Options>();
			options.cam = cam.GetComponent<Camera>();
			options.pauseScreen = PauseScreen(cam.transform);
			Engine.Blanks(options, 5);

			var cloner = new GameObject("Cloner").AddComponent<Cloner>();
			cloner.howMany = 20;
			// The graveyard rock and water use the same prefab as the regular ones.
			cloner.rock = cloner.rockGraveyard = BigRock();
			cloner.cake = Cake();
			cloner.coin = Item("Coin", "item");
			cloner.brokenCube = BrokenCube();
			cloner.water = cloner.waterGraveyard = Water();
			// Each biome's rows, cube and crumbling cube by whichRow 0-5 (the farm's rows and cube are the "regular"
			// ones): one prefab of each for all, as their art is blank.
			var row = Row();
			var cube = Item("Cube", "Block");
			var stars = SpecialRow("STARS AND COINS ROW", "Coin", "item");
			var faller = SpecialRow("ROW - FALLER", "Cube", "Block");
			var blocker = SpecialRow("ROW - BLOCK SPEEDWAY", "Cube", "Block");
			string[] biomes = { "Farm", "Graveyard", "Arctic", "Urban", "Beach", "Forest" };
			for (int biome = 0; biome < biomes.Length; biome++)
			{
				// Biome 0 uses "regular" for the row and cube fields but "Farm" for the others.
				// For biome 1 this sets graveyardRow, graveyardCube, starsGraveyard,
				// fallerGraveyard, blockerGraveyard and brokenCubeGraveyard.
				string lower = biome == 0 ? "regular" : biomes[biome].ToLower();
				typeof(Cloner).GetField(lower + "Row").SetValue(cloner, row);
				typeof(Cloner).GetField(lower + "Cube").SetValue(cloner, cube);
				typeof(Cloner).GetField("stars" + biomes[biome]).SetValue(cloner, stars);
				typeof(Cloner).GetField("faller" + biomes[biome]).SetValue(cloner, faller);
				typeof(Cloner).GetField("blocker" + biomes[biome]).SetValue(cloner, blocker);
				// The farm's crumbling cube is brokenCube itself, set above.
				if (biome > 0) typeof(Cloner).GetField("brokenCube" + biomes[biome]).SetValue(cloner, cloner.brokenCube);
			}
			cloner.lava = Engine.Prefab(Box("Lava", "Lava", null, Vector3.zero, true));
			// Three pipe rows, each its own object, added to the Cloner's piper list.
			for (int pipe = 0; pipe < 3; pipe++) cloner.piper.Add(PipeRow());
			Engine.Blanks(cloner);
		}

		// Objects made for a script's fields, hidden until the script shows them.
		static void Hidden(Component script, Transform parent, params string[] fields)
		{
			foreach (var field in fields)
			{
				var go = new GameObject(field);
				go.transform.SetParent(parent, false);
				go.SetActive(false);
				// A name the script has no public field for gives null from GetField, and SetValue
				// on that null throws.
				script.GetType().GetField(field).SetValue(script, go);
			}
		}

		// The results panel MainScript shows when the round is over: LevelScript counts the score into XP and coins,
		// gives the medal and the high score, and grows the next level button.
		static GameObject Results(Transform cam)
		{
			var xpBar = new GameObject("XP Bar");
			xpBar.transform.SetParent(cam, false);
			xpBar.SetActive(false);
			var level = xpBar.AddComponent<LevelScript>();
			level.coinage = 150;
			Hidden(level, xpBar.transform, "bronze", "silver", "gold", "sparkles", "present", "questSparkles", "quest2", "easyModeBanner",
				"confetti", "congrats", "congrats2", "blackOut", "whiteOut", "textHighScoreEasyObj");
			level.nextLevelButton = new GameObject("Next Level Button");
			level.nextLevelButton.transform.SetParent(xpBar.transform, false);
			// Scale zero keeps the button unseen until LevelScript grows it.
			level.nextLevelButton.transform.localScale = Vector3.zero;
			Box("nextLevel", "Untagged", level.nextLevelButton.transform, Vector3.zero);
			Engine.Blanks(level, 5);
			return xpBar;
		}

		// The pause screen Options shows: LevelScriptPause writes level, XP, coins and high scores on it; its easy
		// mode banner switches easy mode, its leaderboard button sends the level and high scores.
		static GameObject PauseScreen(Transform cam)
		{
			var screen = new GameObject("Pause Screen");
			screen.transform.SetParent(cam, false);
			screen.transform.localPosition = new Vector3(0, 0, 3);
			// Hidden until Options shows it.
			screen.SetActive(false);
			Engine.Blanks(screen.AddComponent<LevelScriptPause>(), 5);
			var banner = Box("Easy Mode Banner Pause", "Untagged", screen.transform, new Vector3(0, -2, 0));
			banner.transform.localScale = new Vector3(4, 1, 1);
			Box("leaderboard2", "Untagged", screen.transform, new Vector3(3, -2, 0));
			Box("Restart", "Untagged", screen.transform, new Vector3(-1, 1, 0));
			Box("Exit", "Untagged", screen.transform, new Vector3(1, 1, 0));
			return screen;
		}

		// The markers at the high score and at its half, quarter and three quarters; passing one shows the effect.
		static void HighScoreMarkers(MainScript main)
		{
			var markers = new GameObject[4];
			for (int which = 0; which < 4; which++)
			{
				markers[which] = new GameObject("High Score Marker " + which);
				// All four markers start at the same spot.
				markers[which].transform.position = new Vector3(-4.5f, 0, -1);
				markers[which].AddComponent<HighScoreMarker>().whichOne = which;
			}
			main.highScorer = markers[0];
			main.highScorer2 = markers[1];
			main.highScorer3 = markers[2];
			main.highScorer4 = markers[3];
			var stuff = new GameObject("High Score Stuff");
			stuff.AddComponent<Destroyer>().howLong = 2;
			main.highScoreStuff = Engine.Prefab(stuff);
		}

		// A big rock: broken by the character ("breaker"), falling when what it stands on is dug away.
		static GameObject BigRock()
		{
			var rock = Box("Rock", "Rock", null, Vector3.zero);
			rock.layer = 9;
			rock.AddComponent<RockFall>();
			return Engine.Prefab(rock);
		}

		// Water: the character swims in it, slowed; it drains (WaterBreak) once left.
		static GameObject Water()
		{
			var water = Box("Water", "Water", null, Vector3.zero, true);
			var trigger = Box("Water Trigger", "Untagged", water.transform, Vector3.zero, true);
			// At 0.9 the trigger lies within the water's own 1-unit box, so it stops short of the
			// neighbouring cells.
			trigger.GetComponent<BoxCollider>().size = new Vector3(0.9f, 0.9f, 0.9f);
			var drain = trigger.AddComponent<WaterBreak>();
			drain.parentTransform = water.transform;
			drain.waterBreak = new GameObject("Water Break").transform;
			drain.waterBreak.SetParent(water.transform, false);
			drain.dummy = Item("Dummy", "Dummy");
			Engine.Blanks(drain);
			return Engine.Prefab(water);
		}

		// A crumbling cube: its top (CubeBreak) gives way under the character standing on it.
		static GameObject BrokenCube()
		{
			var cube = Box("Broken Cube", "BrokenBlock", null, Vector3.zero);
			// Spans y 0.5 to 0.7: a thin slab just over the cube's top face at y 0.5.
			var top = Box("Broken Cube Top", "Untagged", cube.transform, new Vector3(0, 0.6f, 0), true);
			top.GetComponent<BoxCollider>().size = new Vector3(0.9f, 0.2f, 1);
			var crumble = top.AddComponent<CubeBreak>();
			crumble.littleCubes = new GameObject("Little Cubes");
			crumble.littleCubes.transform.SetParent(cube.transform, false);
			Engine.Blanks(crumble);
			return Engine.Prefab(cube);
		}

		// A pipe row, placed by the Cloner with its mouth at x 10: its blocks, and the rush of water (PipeBehavior)
		// sweeping the row from time to time, flushing the character away (PipeCollide).
		static GameObject PipeRow()
		{
			var row = new GameObject("PIPE ROW");
			row.SetActive(false);
			// Ten blocks, from x -14 to -5.
			for (int x = -14; x <= -5; x++) Box("Cube", "Block", row.transform, new Vector3(x, 0, 0));
			var pipes = row.AddComponent<PipeBehavior>();
			pipes.colliderer = Box("Pipe Rush", "Pipe", row.transform, Vector3.zero, true);
			pipes.colliderer.AddComponent<PipeCollide>();
			pipes.collidererTransform = pipes.colliderer.transform;
			foreach (var part in new[] { "water", "waterRush", "particles11", "particles22", "particles33", "particles44" })
			{
				var go = new GameObject(part);
				go.transform.SetParent(row.transform, false);
				// Only the four particle objects get a ParticleSystem; the prefix picks them out.
				if (part.StartsWith("particles")) go.AddComponent<ParticleSystem>();
				typeof(PipeBehavior).GetField(part).SetValue(pipes, go);
			}
			Engine.Blanks(pipes);
			return row;
		}
	}
}
