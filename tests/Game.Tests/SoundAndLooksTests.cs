/*
 * These tests check music volumes, sound effects, idle animations, screen layout, and objects
 * removed by platform or level. Each one is built on a fresh session or on a started farm. Scenes
 * are loaded or objects built through Engine, frames are run, and then volumes, positions and
 * scales are read back. Watch gathers the lowest and highest of several readings over a span of
 * frames.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SoundAndLooksTests
	{
		[Fact]
		public void TheMusicFadesAndSwitchesByScreenAndTheSoundsPlay()
		{
			Session.Fresh();
			// Saved settings and a last name are in place before the first object is built.
			PlayerPrefs.SetInt("ScreenSet2", 3);
			PlayerPrefs.SetInt("bgm", 1);
			PlayerPrefs.SetString("lastname", "Mr Goat");
			Random.InitState(28);
			craneMovementSound crane = null;
			Engine.Build(() =>
			{
				var options = Screens.MenuCamera(new Vector3(0, 0, -10), Quaternion.identity, 5);
				crane = new GameObject("Crane Movement").AddComponent<craneMovementSound>();
				crane.haha = crane.gameObject.AddComponent<AudioSource>();
				options.movement = crane.gameObject;
				Screens.Box("left", null, new Vector3(-3, -3, 0), Vector3.one);
				Screens.Blanks(options);
			});
			// Holding left plays the crane movement at 0.4, and letting go silences it.
			Engine.Press("left");
			Assert.Equal(0.4f, crane.haha.volume);
			Engine.Release();
			Assert.Equal(0, crane.haha.volume);

			var music = Screens.Music();
			Engine.LoadScene("Scene - Options");
			Engine.Run(0.5f);
			Assert.True(music.isPlaying);
			// On the options scene the main music settles at 0.75 after half a second, and the
			// options track plays as well.
			Assert.Equal(0.75f, music.volume, 3);
			Assert.True(GameObject.Find("Options Music").GetComponent<AudioSource>().isPlaying);
			Assert.True(Camera.main.GetComponent<AudioSource>().ignoreListenerPause);
			Assert.Null(Camera.main.GetComponent<IgnoreSoundPause>());

			Engine.LoadScene("Trophies");
			var trophyMusic = GameObject.Find("Trophy Music").GetComponent<AudioSource>();
			var sounds = GameObject.Find("Animal Sounds").GetComponent<AudioSource>();
			Engine.Run(2);
			Assert.InRange(sounds.played.Count, 3, 20);
			Engine.Click("Collection");
			Assert.True(Session.RunUntil(() => Application.loadedLevelName == "Trophies - Display", 1));
			// Opening the display sets destroyTrophyMusic to 1. A frame after coming back it is 0
			// again, and the same trophy music object is still playing, so it lasted through the
			// round trip.
			Assert.Equal(1, PlayerPrefs.GetInt("destroyTrophyMusic"));
			Engine.Click("Go Back Trophy");
			Assert.True(Session.RunUntil(() => Application.loadedLevelName == "Trophies", 1));
			Engine.Frame();
			Assert.Equal(0, PlayerPrefs.GetInt("destroyTrophyMusic"));
			Assert.True(trophyMusic != null && trophyMusic.isPlaying);

			// Escape leads back to the farm. The trophy music object must be gone within 2 s,
			// having faded to 0.175, while the main music sits at 0.25.
			Engine.Key("escape");
			Assert.True(Session.RunUntil(() => Application.loadedLevelName == "Scene - Farm", 1));
			Assert.True(Session.RunUntil(() => trophyMusic == null, 2));
			Assert.Equal(0.175f, trophyMusic.volume, 3);
			Assert.Equal(0.25f, music.volume);
			// lower2 takes the music from 0.5 to 0 within a second, and normal brings it back to
			// 0.25 within half a second.
			music.volume = 0.5f;
			music.SendMessage("lower2");
			Engine.Run(1);
			Assert.Equal(0, music.volume);
			music.SendMessage("normal");
			Engine.Run(0.5f);
			Assert.Equal(0.25f, music.volume, 3);

			PipeSoundChange pipe = null;
			Engine.Build(() =>
			{
				pipe = new GameObject("Pipe").AddComponent<PipeSoundChange>();
				pipe.myAudio = pipe.gameObject.AddComponent<AudioSource>();
				pipe.myTransform = pipe.transform;
				// A pipe 4 units below the camera is heard at 0.3.
				pipe.transform.position = MainScript.camTransform.position - new Vector3(0, 4, 0);
			});
			Engine.Frame();
			Assert.Equal(0.3f, pipe.myAudio.volume, 3);
		}

		// Runs frames for the given time and gives each value's lowest and highest.
		static float[][] Watch(float seconds, params System.Func<float>[] values)
		{
			// Each pair starts at MaxValue and MinValue, so the first reading sets both. With a
			// span of zero no frame runs, and these extremes come back unchanged.
			var seen = new float[values.Length][];
			for (int i = 0; i < values.Length; i++) seen[i] = new[] { float.MaxValue, float.MinValue };
			// At 60 frames a second, 2.5 s is 150 frames. Readings are taken after each frame, so
			// the state before the first frame is never counted.
			for (int frame = 0; frame < seconds * 60; frame++)
			{
				Engine.Frame();
				for (int i = 0; i < values.Length; i++)
				{
					seen[i][0] = System.Math.Min(seen[i][0], values[i]());
					seen[i][1] = System.Math.Max(seen[i][1], values[i]());
				}
			}
			return seen;
		}

		[Fact]
		public void TheIdleAnimationsRunTheLayoutFollowsTheScreenAndSceneryTurnsOffOutOfSight()
		{
			Random.InitState(1);
			var main = Session.Farm();
			Engine.Build(Screens.FarmLooks);
			Transform T(string name) { return GameObject.Find(name).transform; }
			Transform chara = T("CHARA MODEL"), word = T("Title 1"), animal = T("Title Animal"), neck = T("Giraffe Neck"), bouncer = T("Bouncer");
			float animalY = animal.position.y;
			Engine.Frame();
			// The title animal starts turned to 90, 180 or 270 degrees.
			Assert.Contains(Mathf.RoundToInt(animal.eulerAngles.z), new[] { 90, 180, 270 });
			float turn = animal.eulerAngles.z;
			var seen = Watch(2.5f, () => chara.localScale.y, () => word.localPosition.x, () => animal.position.y, () => neck.localScale.z, () => bouncer.localScale.x,
				() => Mathf.Abs(Mathf.DeltaAngle(turn, animal.eulerAngles.z)));
			// The character's height breathes by 0.05 times the bouncy pref on either side of 1,
			// checked with small tolerances. The title word sways 0.25 wide and the animal bobs
			// exactly 0.25 above its start. The neck scales between 0.8 and 1, and the bouncer
			// between 0.5 and 0.75.
			float breath = 0.05f * PlayerPrefs.GetFloat("bouncy");
			Assert.InRange(seen[0][0], 1 - breath - 0.001f, 1 - breath + 0.01f);
			Assert.InRange(seen[0][1], 1 + breath - 0.01f, 1 + breath + 0.001f);
			Assert.InRange(seen[1][1] - seen[1][0], 0.24f, 0.26f);
			Assert.Equal(new[] { animalY, animalY + 0.25f }, seen[2]);
			Assert.Equal(new[] { 0.8f, 1 }, seen[3]);
			Assert.Equal(new[] { 0.5f, 0.75f }, seen[4]);
			Assert.InRange(seen[5][1], 44.9f, 45.1f);  // the animal swings out and back

			var sky = T("Sky").GetComponent<Renderer>().material.mainTextureOffset;
			Assert.InRange(sky.x, 1.25f, 1.27f);
			Assert.Equal(0, sky.y);
			// The expected focus height works out as 1 − (1 − 720/1280/0.75) × 4.5 = 1 − 0.25 ×
			// 4.5 = −0.125.
			Assert.Equal(5 * 0.2f - (1 - 720f / 1280 / 0.75f) * 4.5f, T("Focus").localPosition.y, 4);
			// The top and bottom bars sit 0.3 outside the saved camera edges.
			Assert.Equal(PlayerPrefs.GetFloat("camTop") + 0.3f, T("Bar 1").localPosition.y, 4);
			Assert.Equal(PlayerPrefs.GetFloat("camBottom") - 0.3f, T("Bar 3").localPosition.y, 4);
			Assert.Equal(1280, BoundsScript.boundsRight);
			Assert.Equal(3.4f, T("UI Camera").GetComponent<Camera>().orthographicSize, 4);
			Assert.Null(T("Score Board").parent);
			Assert.Equal(Camera.main.transform, T("Banner").parent);
			Assert.Null(T("Farm Sign").GetComponent<NameChange>());
			// The leaf's expected height is 3 − 2 × 2.5 = −2, after the 2.5 s watched.
			Assert.Equal(3 - 2 * 2.5f, T("Falling Leaf").position.y, 1);
			Assert.Null(GameObject.Find("Dust"));
			Assert.Null(GameObject.Find("Pop"));
			Assert.Equal("0/4", T("Offer Text").GetComponent<TextMesh>().text);

			Engine.Click("TITLE");
			Assert.True(Session.RunUntil(() => main.goer > 0, 5));
			Session.Dig("right");
			Assert.Equal(1, T("Shadow").position.x);
			var environment = GameObject.Find("Farm Environment");
			var fence = GameObject.Find("Fence");
			for (int row = 0; row < 11; row++)
			{
				Session.Dig("down");
			}
			// Eleven digs down put the character at y −10, where the farm environment and the
			// fence are switched off.
			Assert.Equal(-10, MainScript.charaTransform.position.y);
			Assert.False(environment.activeSelf);
			Assert.False(fence.activeSelf);
			var fences = GameObject.Find("Fences");  // turned off and on again, as the Cloner recycles a row
			fences.SetActive(false);
			fences.SetActive(true);
			Assert.True(fence.activeSelf);

			var loadingBar = GameObject.Find("Loading Bar");
			Engine.LoadScene("Scene - Farm");  // the level again, as a restart loads it
			Engine.Frame();
			// The loading bar outlives the level reload, and it is destroyed within 1.1 s of its
			// leave message.
			Assert.True(loadingBar != null);
			loadingBar.SendMessage("leave");
			Engine.Run(1.1f);
			Assert.True(loadingBar == null);
		}

		[Fact]
		public void TheFpsCountersShowTheFramesPerSecond()
		{
			Session.Fresh();
			TextMesh counter = null;
			GUIText counter2 = null;
			Engine.Build(() =>
			{
				counter = new GameObject("FPS").AddComponent<TextMesh>();
				counter.gameObject.AddComponent<FPS>();
				counter2 = new GameObject("FPS2").AddComponent<GUIText>();
				counter2.gameObject.AddComponent<FPS2>();
			});
			Engine.Run(1);
			Assert.True(FPS.fpsOn);
			Assert.Equal("FPS: 60", counter.text);
			Assert.Equal("60.00", counter2.text);
			// Sixty frames of 1/30 s each make two seconds of game time, after which both counters
			// read 30.
			for (int frame = 0; frame < 60; frame++) Engine.Frame(1f / 30);
			Assert.Equal("FPS: 30", counter.text);
			Assert.Equal("30.00", counter2.text);
		}

		[Fact]
		public void ObjectsForAnotherPlatformOrALaterLevelAreRemoved()
		{
			Session.Farm();
			Engine.Build(() =>
			{
				// The button flagged ios is removed and the other one stays. The touch help is
				// removed, while the tap area with clicker set is moved to x 1000 instead. The
				// keys help stays, and the quest board is removed on this level.
				new GameObject("Game Center Button").AddComponent<OneOrTheOther>().ios = true;
				new GameObject("Google Play Button").AddComponent<OneOrTheOther>();
				new GameObject("Touch Help").AddComponent<DestroyIfPCMODE>();
				new GameObject("Tap Area").AddComponent<DestroyIfPCMODE>().clicker = true;
				new GameObject("Keys Help").AddComponent<DestroyIfNotPCMODE>();
				new GameObject("Quest Board").AddComponent<DestroyifNotLvl3>();
			});
			Engine.Run(0.3f);
			Assert.Null(GameObject.Find("Game Center Button"));
			Assert.NotNull(GameObject.Find("Google Play Button"));
			Assert.Null(GameObject.Find("Touch Help"));
			Assert.Equal(1000, GameObject.Find("Tap Area").transform.position.x);
			Assert.NotNull(GameObject.Find("Keys Help"));
			Assert.Null(GameObject.Find("Quest Board"));
		}
	}
}
