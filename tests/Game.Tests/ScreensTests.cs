/*
 * Each test starts a fresh session, then seeds PlayerPrefs or builds objects through Screens. It
 * drives frames, clicks and taps through Engine, and checks the loaded scene, the saved prefs and
 * object states afterwards. Session.Fresh comes first in every test, since it resets prefs, engine
 * and static state.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ScreensTests
	{
		[Fact]
		public void ThePresentUnlocksALockedFarmAnimalAndATapGoesBackToTheFarm()
		{
			Session.Fresh();
			// The session starts with 200 coins and seven animals unlocked, none of them cow, pig
			// or sheep. The present must leave 50 coins, so it costs 150, and it must raise
			// TotalUnlocked from 7 to 8.
			PlayerPrefs.SetInt("coins", 200);
			PlayerPrefs.SetInt("TotalUnlocked", 7);
			foreach (var unlocked in new[] { "goat", "narwhal", "penguin", "polarBear", "snake", "horse", "chicken" })
				PlayerPrefs.SetInt(unlocked + "Unlocked", 1);
			var music = Screens.Music();
			// A fixed seed makes the picked animal the same on every run.
			Random.InitState(23);
			Engine.LoadScene("Present");
			var present = GameObject.Find("Present Holder").GetComponent<Present>();
			Assert.True(Session.RunUntil(() => present.readyToGo, 15));
			// The music is lowered while the present opens, and it must climb back to full within
			// 3 seconds once the animal is shown.
			Assert.True(music.volume < 1);

			string animal = Screens.Animals[present.whichOne];
			Assert.Contains(animal, new[] { "cow", "pig", "sheep" });
			Assert.Equal(1, PlayerPrefs.GetInt(animal + "Unlocked"));
			Assert.Equal(present.whichOne, PlayerPrefs.GetInt("Animal"));
			Assert.Equal(50, PlayerPrefs.GetInt("coins"));
			Assert.Equal(8, PlayerPrefs.GetInt("TotalUnlocked"));
			Assert.Equal("You unlocked Mr " + animal + "!", present.unlockText.Text);
			Assert.True(present.whichChara.activeSelf);
			Assert.True(present.confetti.activeSelf);
			Assert.False(present.present.activeSelf);
			Assert.True(Session.RunUntil(() => music.volume >= 1, 3));

			// A press, one frame and a release make a tap.
			Input.SetMouseButton(0, true);
			Engine.Frame();
			Engine.Release();
			Assert.True(Session.RunUntil(() => Application.loadedLevelName == "Scene - Farm", 1));
		}

		[Fact]
		public void TheMvpStandsShowTheAnimalWithTheMostXpSilverOrGolden()
		{
			Session.Fresh();
			// MVP shows the cow, whose 1200 XP beats the pig's 400, on a silver stand. MVP2 keeps
			// only the giraffe, at 2500 XP, on gold with its extra decoration showing.
			PlayerPrefs.SetInt("pigXP", 400);
			PlayerPrefs.SetInt("cowXP", 1200);
			PlayerPrefs.SetInt("giraffeXP", 2500);
			Engine.Build(Screens.MvpStands);
			Engine.Frame();

			var mvp = GameObject.Find("MVP").GetComponent<MVP>();
			Assert.True(mvp.cow.activeSelf);
			Assert.False(mvp.goat.activeSelf);
			Assert.False(mvp.pig.activeSelf);
			Assert.Equal("Silver", Screens.Stand(mvp.cow).material.name);

			var mvp2 = GameObject.Find("MVP2").GetComponent<MVP2>();
			Assert.True(mvp2.giraffe != null);
			Assert.True(mvp2.cow == null && mvp2.goat == null && mvp2.pig == null);
			Assert.Equal("Gold", Screens.Stand(mvp2.giraffe).material.name);
			Assert.True(Screens.Fancy(mvp2.giraffe).fancyStuff2.activeSelf);
		}

		[Fact]
		public void TheCollectionShowsTheMedalsWobblingAndGoesBackToTheTrophies()
		{
			Session.Fresh();  // no last name saved: the trophies centre on the goat
			Engine.LoadScene("Trophies");
			Engine.Click("Collection");
			Assert.True(Session.RunUntil(() => Application.loadedLevelName == "Trophies - Display", 1));
			Assert.Empty(Debug.errors);
			var medal = GameObject.Find("Gold Medal").transform;
			// DeltaAngle folds the z angle into −180..180. The medal is at −10° after 1 s, between
			// the two half a second later, and at +10° after 2 s.
			Engine.Run(1);
			Assert.InRange(Mathf.DeltaAngle(0, medal.eulerAngles.z), -10.1f, -9.9f);
			Engine.Run(0.5f);
			Assert.InRange(Mathf.DeltaAngle(0, medal.eulerAngles.z), -10, 10);
			Engine.Run(0.5f);
			Assert.InRange(Mathf.DeltaAngle(0, medal.eulerAngles.z), 9.9f, 10.1f);

			Engine.Click("Go Back Trophy");
			Assert.True(Session.RunUntil(() => Application.loadedLevelName == "Trophies", 1));
		}

		[Fact]
		public void TheTwoLinksOpenTheTwitterPages()
		{
			Session.Fresh();
			Engine.Build(() =>
			{
				var options = Screens.MenuCamera(new Vector3(0, 0, -10), Quaternion.identity, 5);
				Screens.Box("veldatia", options.transform, new Vector3(-2, -3, 10), Vector3.one);
				Screens.Box("holder", options.transform, new Vector3(2, -3, 10), Vector3.one);
				Screens.Blanks(options);
			});
			// Each click is followed by 0.6 s of frames, and the URLs must be opened in click
			// order.
			Engine.Click("veldatia");
			Engine.Run(0.6f);
			Engine.Click("holder");
			Engine.Run(0.6f);
			Assert.Equal(new[] { "https://twitter.com/Veldatia", "https://twitter.com/veldara" }, Application.openedURLs);
		}
	}
}
