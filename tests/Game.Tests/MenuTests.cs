/*
 * Drives the menu scenes as a player would, by tapping, dragging, holding, clicking and pressing
 * escape, then checks what the scripts wrote to PlayerPrefs, to scene objects and to the loaded
 * level name. Every test starts from Session.Farm() and seeds PlayerPrefs, and some also seed
 * Random, before a scene is loaded and run for a while so its scripts can start. Four tests end by
 * requiring Debug.errors to be empty, so any logged error fails them. The last test instead allows
 * only the rotate messages that find no receiver.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MenuTests
	{
		[Fact]
		public void OptionsSetVolumeBounceMusicFrameRateAndControlsShowStatsAndDeleteAll()
		{
			Session.Farm();
			// foodDeath is seeded as 4 so it can be read back on the stats page as Stat 4.
			PlayerPrefs.SetInt("foodDeath", 4);
			PlayerPrefs.SetInt("goldMedal", 2);
			PlayerPrefs.SetInt("bronzeMedal", 3);
			Engine.LoadScene("Scene - Options");
			Engine.Run(0.5f);
			var options = Camera.main.GetComponent<Options>();
			Assert.Equal("4", GameObject.Find("Stat 4").GetComponent<TypogenicText>().Text);
			Assert.Equal("5", GameObject.Find("Stat 12").GetComponent<TypogenicText>().Text);

			// Each slider sets its live value and its PlayerPrefs key together, so both are
			// checked: the volume drag should give 0.8, and the bounce drag should give a
			// breathing multiplier of 5.
			Screens.Drag("volume", new Vector3(3, 9.5f, 0));
			Assert.Equal(0.8f, AudioListener.volume, 3);
			Assert.Equal(0.8f, PlayerPrefs.GetFloat("volume"), 3);
			Screens.Drag("bouncy", new Vector3(5, 8.5f, 0));
			Assert.Equal(5, charaBreathe.multiplier, 3);
			Assert.Equal(5, PlayerPrefs.GetFloat("bouncy"), 3);

			// bgm toggles: the first tap stores 0, hides the music object and shows the
			// headphones-off sign, and the second tap stores 1 again.
			Screens.Tap("bgm");
			Assert.Equal(0, PlayerPrefs.GetInt("bgm"));
			Assert.False(options.newBGM.activeSelf);
			Assert.True(options.headPhonesOff.activeSelf);
			Screens.Tap("bgm");
			Assert.Equal(1, PlayerPrefs.GetInt("bgm"));
			Assert.True(options.newBGM.activeSelf);

			// Res 1 is the halved resolution, so the screen width becomes half the width stored in
			// PlayerPrefs.
			Screens.Tap("fps");
			Assert.Equal(1, PlayerPrefs.GetInt("Res"));
			Assert.Equal(PlayerPrefs.GetInt("width") / 2, Screen.width);
			Assert.True(options.fpsText2.activeSelf);

			var sprites = new[] { options.controls2, options.controls3, options.controls1 };
			// PlayStyle cycles as style % 3, so the three taps store 1, 2 and 0. The sprites array
			// lists controls2, controls3 and controls1 in that order so that index style - 1
			// matches each tap.
			for (int style = 1; style <= 3; style++)
			{
				Screens.Tap("ControlType");
				Assert.Equal(style % 3, PlayerPrefs.GetInt("PlayStyle"));
				Assert.Same(sprites[style - 1], options.controlSprite.sprite);
			}

			// stats, Back To Options and Controls slide the options camera sideways to x 11.26,
			// 3.3 and -6.83. Escape, given 0.6 s to move, brings it back to 3.3.
			Screens.Tap("stats");
			Assert.Equal(11.26f, options.transform.position.x, 2);
			Screens.Tap("Back To Options");
			Assert.Equal(3.3f, options.transform.position.x, 2);
			Screens.Tap("Controls");
			Assert.Equal(-6.83f, options.transform.position.x, 2);
			Engine.Key("escape");
			Engine.Run(0.6f);
			Assert.Equal(3.3f, options.transform.position.x, 2);

			// Deleting everything sends the game to the calibration scene, and every key reads its
			// default again, so the seeded foodDeath and the Res just set are both 0.
			Screens.Tap("delete");
			Assert.True(Session.RunUntil(() => Application.loadedLevelName == "Scene - Screen Calibrate", 2));
			Assert.Equal(0, PlayerPrefs.GetInt("foodDeath"));
			Assert.Equal(0, PlayerPrefs.GetInt("Res"));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void EachMenuButtonLoadsItsSceneBehindTheLoaderAndEscapeGoesBack()
		{
			Session.Farm();
			Random.InitState(14);
			// A new Camera.main means the next scene has loaded. After that the loader must be
			// parented to the new camera, and then be gone with Tips.readyAgain false. The hit
			// name labels any failing step.
			void Go(string hit, string scene)
			{
				var before = Camera.main;
				if (hit == "escape") Engine.Key("escape");
				else Engine.Click(hit);
				Assert.True(Session.RunUntil(() => Camera.main != before, 2), hit);
				Assert.Equal(scene, Application.loadedLevelName);
				Assert.True(Session.RunUntil(() => GameObject.Find("Screen Change(Clone)")?.transform.parent == Camera.main.transform, 1), hit);
				Assert.True(Session.RunUntil(() => GameObject.Find("Screen Change(Clone)") == null && !Tips.readyAgain, 2), hit);
			}
			Go("Options", "Scene - Options");
			Go("Back Button", "Scene - Farm");
			Go("Characters", "Trophies");
			Go("Back Button", "Scene - Farm");
			Go("Characters", "Trophies");
			Go("Collection", "Trophies - Display");
			Go("Go Back Trophy", "Trophies");
			Go("Collection", "Trophies - Display");
			Go("escape", "Trophies");
			Screens.Tap("?"); // a locked animal picked: on PC its button is the claw machine's
			Go("Claw", "Unlock");
			Go("escape", "Scene - Farm");
			Go("Unlock", "Unlock");
			Go("Back Button", "Scene - Farm");
			Go("Options", "Scene - Options");
			Go("escape", "Scene - Farm");
			Go("Characters", "Trophies");
			Go("escape", "Scene - Farm");
			// Pause opens the menu whose Restart reloads the farm and whose Exit asks the
			// application to quit.
			Screens.Tap("Pause");
			Go("Restart", "Scene - Farm");
			Screens.Tap("Pause");
			Engine.Click("Exit");
			Assert.True(Session.RunUntil(() => Application.quitRequested, 1));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void TheClawGrabsABallAndUnlocksItsAnimalFor150Coins()
		{
			Session.Farm();
			Random.InitState(15);
			// 149 coins is one short of the 150 an unlock costs, so no play button is offered,
			// only Get Coins.
			PlayerPrefs.SetInt("coins", 149);
			Engine.LoadScene("Unlock");
			Engine.Run(0.5f);
			Assert.Null(GameObject.Find("play"));
			Assert.NotNull(GameObject.Find("Get Coins"));

			PlayerPrefs.SetInt("coins", 300);
			Engine.LoadScene("Unlock");
			Engine.Run(0.5f);
			var options = Camera.main.GetComponent<Options>();
			// All 21 balls hold animals that are not unlocked yet, so whichever ball is grabbed
			// unlocks a new one.
			Assert.Equal(21, InsBalls.rigidBods.Count);
			foreach (var body in InsBalls.rigidBods)
				Assert.Equal(0, PlayerPrefs.GetInt(Screens.Animals[body.GetComponent<CharacterBalls>().whichOne] + "Unlocked"));
			Engine.Click("play");
			Engine.Run(4);
			// Half-second holds right and down already bring the claw to x 1.22 and z -1.22. The 4
			// s holds left and up end at the mirror corner.
			Screens.Hold("right", 0.5f);
			Screens.Hold("down", 0.5f);
			Assert.Equal(new Vector3(1.22f, -0.4f, -1.22f), options.claw.localPosition);
			Screens.Hold("left", 4);
			Screens.Hold("up", 4);
			Screens.Drag("left", new Vector3(0, 100, 0));  // let go over nothing: the move is called off
			Assert.Equal(new Vector3(-1.22f, -0.4f, 1.22f), options.claw.localPosition);
			// The ball under the claw at that corner becomes the selected ball.
			var ball = Options.selectedBall.GetComponent<CharacterBalls>();
			Assert.Equal(new Vector3(-1.2f, -1.5f, 1.2f), ball.transform.localPosition);

			// Grabbing spends 150 of the 300 coins, unlocks the ball's animal, makes it the
			// current Animal and lastname, and shows its name in capitals.
			Engine.Click("grab");
			Engine.Run(10);
			string name = Screens.Name(ball.whichOne);
			Assert.Equal(1, PlayerPrefs.GetInt(Screens.Animals[ball.whichOne] + "Unlocked"));
			Assert.Equal(ball.whichOne, PlayerPrefs.GetInt("Animal"));
			Assert.Equal(2, PlayerPrefs.GetInt("TotalUnlocked"));
			Assert.Equal(150, PlayerPrefs.GetInt("coins"));
			Assert.Equal(name, PlayerPrefs.GetString("lastname"));
			Assert.Equal("YOU UNLOCKED\n" + name.ToUpper() + "!", options.component.Text);
			Assert.True(options.font.activeSelf);
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void TrophiesShowLockedAnimalsBlackAndTheCentredOneIsPickedThenTappedToPlay()
		{
			Session.Farm();
			// Only narwhal is unlocked here, so the pig in row slot 2 is still locked. It shows as
			// "?" in black materials with its child 2 hidden. The goat's 500 XP sets its child 2
			// scale to 0.492.
			PlayerPrefs.SetInt("narwhalUnlocked", 1);
			PlayerPrefs.SetInt("goatXP", 500);
			Engine.LoadScene("Trophies");
			Engine.Run(1);
			var row = GameObject.Find("Trophies").transform;
			var pig = row.GetChild(2);
			Assert.Equal("?", pig.name);
			Assert.All(pig.GetChild(1).GetChild(1).GetComponent<Renderer>().materials, material => Assert.Equal("Black", material.name));
			Assert.False(pig.GetChild(2).gameObject.activeSelf);
			Assert.Equal("Narwhal", row.GetChild(3).name);
			Assert.Equal(0.492f, row.GetChild(0).GetChild(2).localScale.x, 3);

			var goat = row.GetChild(0).position;
			// The drag ends three steps of 106.2 / 38 to the left of its start, which should
			// centre row child 3, Narwhal. That is why Animal 3, lastname Narwhal and whichRow 2
			// are expected.
			var far = goat - new Vector3(0.3f + 3 * 106.2f / 38, 0, 0);
			Screens.Drag("Mr Goat", goat - new Vector3(0.3f, 0, 0), far, far, far, far, far, far);
			Engine.Run(1);
			Assert.Equal(3, PlayerPrefs.GetInt("Animal"));
			Assert.Equal("Narwhal", PlayerPrefs.GetString("lastname"));
			Assert.Equal(2, PlayerPrefs.GetInt("whichRow"));

			// Tapping the centred, picked animal starts the farm.
			Engine.Click("Narwhal");
			Assert.True(Session.RunUntil(() => Application.loadedLevelName == "Scene - Farm", 2));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void CoinsTurnIntoXPAndTheAnimalTurnsSilverThenGolden()
		{
			Session.Farm();
			PlayerPrefs.SetInt("coins", 250);
			Engine.LoadScene("Trophies");
			Engine.Run(1);
			var options = Camera.main.GetComponent<Options>();
			var trophy = GameObject.Find("Mr Goat").transform;
			var stand = trophy.GetChild(0).GetComponent<Renderer>();
			Screens.Tap("Convert Go 2");
			Engine.Run(0.5f);
			Assert.True(options.conversion2.activeSelf);
			var fancy = options.charaRotate.transform.GetChild(0).GetComponent<whichAnimalEveryTime>().goat.GetComponent<FancyOn>().fancyStuff;

			var bar = options.convertSlider.transform.parent;
			// x 3.8 on the slider bar should convert about half of the 250 coins, and rounding
			// allows 124 or 125. Each coin gives 10 XP, so with 125 the texts read 125 coins and
			// 1250 XP, and the goat turns Silver.
			Screens.Drag("Convert", bar.TransformPoint(new Vector3(3.8f, 0, 0)));
			int half = options.conversion;
			Assert.InRange(half, 124, 125);
			Assert.Equal((250 - half).ToString(), options.textCoins[0].text);
			Assert.Equal((10 * half).ToString(), options.textXP[0].text);
			Screens.Tap("Convert Go");
			Engine.Run(6);
			Assert.Equal(250 - half, PlayerPrefs.GetInt("coins"));
			Assert.Equal(10 * half, PlayerPrefs.GetInt("goatXP"));
			Assert.True(fancy.activeSelf);
			Assert.Equal("Silver", stand.material.name);

			Screens.Tap("Blackout Convert");
			// x 8 converts all that is left, leaving 0 coins and 2500 XP (10 × 250). The stand
			// then turns Golden and child 2 grows to 0.984.
			Screens.Drag("Convert", bar.TransformPoint(new Vector3(8, 0, 0)));
			Screens.Tap("Convert Go");
			Engine.Run(6);
			Assert.Equal(0, PlayerPrefs.GetInt("coins"));
			Assert.Equal(2500, PlayerPrefs.GetInt("goatXP"));
			Assert.Equal("Golden", stand.material.name);
			Assert.Equal(0.984f, trophy.GetChild(2).localScale.x, 3);
			Screens.Tap("Blackout Convert");
			Screens.Tap("Exit Conversion");
			Assert.False(options.conversion2.activeSelf);
			// These screens send stopRotate and startRotate messages that nothing here answers, so
			// only those errors are allowed.
			Assert.All(Debug.errors, error => Assert.Matches("SendMessage (stop|start)Rotate has no receiver", error));
		}
	}
}
