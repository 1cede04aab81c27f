/*
 * Round tests on the Farm level: rocks, quests, results, pause, rebuilt rows, high-score markers,
 * water, lava and pipes. Helpers place the level's prefabs from the Cloner and reload the level
 * with saved PlayerPrefs progress. A round is ended by cutting the life timer and then waiting for
 * the results bar, XPBar.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RoundTests
	{
		/// <summary>
		/// It is looked up on each use, so it still finds the Cloner after a level reload.
		/// </summary>
		static Cloner Cloner { get { return GameObject.Find("Cloner").GetComponent<Cloner>(); } }

		// Puts a clone of the level's prefab at a place and lets the character's sensors find it.
		static GameObject Put(GameObject prefab, float x, float y)
		{
			var placed = Session.Place(prefab, x, y);
			Engine.Run(0.05f);
			return placed;
		}

		// Plain blocks put first where the character is to dig or stand when the round ends (the rows' specials are
		// random: a crumbling cube gives way, and the character, which does not fall here, goes with it).
		static void Plain(float x, params float[] ys)
		{
			foreach (var y in ys) Session.Place(Cloner.regularCube, x, y);
		}

		// Every cake in the level, found by name one by one (each renamed while the others are looked for).
		static List<GameObject> Cakes()
		{
			var cakes = new List<GameObject>();
			for (GameObject cake; (cake = GameObject.Find("cake(Clone)")) != null; cake.name = "counted") cakes.Add(cake);
			// The names are restored afterwards so later lookups by "cake(Clone)" still work.
			foreach (var cake in cakes) cake.name = "cake(Clone)";
			return cakes;
		}

		// A new level with the given progress saved: the level reloaded, its title hit and digging allowed.
		static MainScript Level(string key, int value, string key2 = null, int value2 = 0)
		{
			Session.Farm();
			PlayerPrefs.SetInt(key, value);
			// key2 is optional; when it is null only one key is saved.
			if (key2 != null) PlayerPrefs.SetInt(key2, value2);
			// The scene loads after the keys are set, so the level starts with that progress.
			Engine.LoadScene("Scene - Farm");
			Engine.Run(0.5f);
			var main = Camera.main.GetComponent<MainScript>();
			Engine.Click("TITLE");
			Assert.True(Session.RunUntil(() => main.goer > 0, 5));
			return main;
		}

		// Ends the round at once, as the life timer running out does.
		static void EndRound(MainScript main)
		{
			// A tiny remaining time runs out almost at once, and up to 2 seconds are then allowed
			// for the results bar.
			MainScript.lifeTimer = 0.01f;
			Assert.True(Session.RunUntil(() => main.XPBar.activeSelf, 2));
		}

		[Fact]
		public void ABigRockHitByAKeyBreaksAndTheCharacterTakesItsPlace()
		{
			Session.Round();
			// Put rather than Session.Place is used so the rock is sensed before the key is
			// pressed.
			var below = Put(Cloner.rock, 0, 0);
			Session.Dig("down");
			Assert.Equal(1, MainScript.rocksSmashed);
			Assert.False(below.activeSelf);
			Assert.Equal(new Vector3(0, 0, 0), MainScript.charaTransform.position);

			var right = Put(Cloner.rock, 1, 0);
			Session.Dig("right");
			Assert.Equal(2, MainScript.rocksSmashed);
			Assert.False(right.activeSelf);
			Assert.Equal(new Vector3(1, 0, 0), MainScript.charaTransform.position);
		}

		[Fact]
		public void ARockComingDownOnTheCharacterEndsTheRound()
		{
			var main = Session.Round();
			Plain(0, -1);
			Plain(1, -1);
			Put(Cloner.rock, 1, 0);
			// Two digs bring the character to (0, -1). Digging right then removes (1, -1), which
			// lay under the rock at (1, 0), and the rock falls onto the character.
			Session.Dig("down");
			Session.Dig("down");
			Assert.False(MainScript.dead);
			Session.Dig("right");
			Assert.True(MainScript.dead);
			Assert.True(RockFall.charaKilled);
			Assert.Equal(1, PlayerPrefs.GetInt("rockDeath"));
			Assert.True(Session.RunUntil(() => main.XPBar.activeSelf, 2));
		}

		[Fact]
		public void ALevelThreeQuestIsDoneOnlyOnceItsAmountIsReachedAndTheResultsPayTenCoins()
		{
			// Level 3 with quest 6 saved: the quest is expected to be done at the second coin and
			// not the first.
			var main = Level("currentLevel", 3, "quest", 6);
			Session.Place(Cloner.coin, 0, 0);
			Session.Place(Cloner.coin, 0, -1);
			Plain(0, -2);
			Session.Dig("down");
			Assert.Equal(1, MainScript.coins);
			Assert.False(MainScript.questComplete);
			Session.Dig("down");
			Assert.True(MainScript.questComplete);
			Assert.True(main.questConfetti.activeSelf);
			EndRound(main);
			Assert.True(Session.RunUntil(() => PlayerPrefs.GetInt("coins") > 0, 10));
			// The quest count advances from 6 to 7 once the quest is done.
			Assert.Equal(7, PlayerPrefs.GetInt("quest"));
			// The 12 coins are the 2 dug up plus the 10 the results pay for the quest.
			Assert.Equal(12, PlayerPrefs.GetInt("coins"));
		}

		[Fact]
		public void TheResultsOfAFinishedRoundGiveXPTheMedalTheHighScoreAndALevelUp()
		{
			var main = Session.Round();
			// The expected level 2 with 1 XP left is 99 plus the 2 rows dug, minus 100.
			PlayerPrefs.SetInt("currentXP", 99);
			Plain(0, -1, -2);
			Session.Dig("down");
			Session.Dig("down");
			EndRound(main);
			var results = main.XPBar.GetComponent<LevelScript>();
			Assert.True(Session.RunUntil(() => PlayerPrefs.GetInt("coins") > 0, 10));
			Assert.Equal(2, PlayerPrefs.GetInt("totalDepth"));
			Assert.Equal(2, PlayerPrefs.GetInt("goatXP"));
			Assert.Equal(2, PlayerPrefs.GetInt("HighScore"));
			Assert.Equal(1, PlayerPrefs.GetInt("bronzeMedal"));
			Assert.True(results.bronze.activeSelf);
			Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
			Assert.Equal(1, PlayerPrefs.GetInt("currentXP"));
			Assert.Equal(10, PlayerPrefs.GetInt("coins"));
			Assert.Equal("2", results.textScore[0].text);
			Assert.Equal("2", results.textLevel[0].text);
			Assert.Equal(2, GooglePlayManager.Instance.boards.best["leaderboard_level"]);
		}

		[Fact]
		public void ResultsSkippedByATapStillSendTheNewLevelToTheBoard()
		{
			var main = Session.Round();
			// 90 XP plus 12 rows dug also crosses into level 2.
			PlayerPrefs.SetInt("currentXP", 90);
			for (int row = 1; row <= 12; row++)
			{
				Plain(0, -row);
				Session.Dig("down");
			}
			EndRound(main);
			var results = main.XPBar.GetComponent<LevelScript>();
			Assert.True(Session.RunUntil(() => results.readyToGo, 3));
			// The tap made while readyToGo is true skips the rest of the results, and the new
			// level must still be saved and submitted.
			Engine.Key("mouse 0");
			Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
			Assert.Equal(2, GooglePlayManager.Instance.boards.best["leaderboard_level"]);
		}

		[Fact]
		public void ThePauseScreenShowsTheRoundsScoreAndTheLevelGoesToTheLeaderboard()
		{
			Session.Round();
			Plain(0, -1);
			Session.Dig("down");
			Session.Dig("down");
			Engine.Click("Pause");
			// A single frame is enough for the pause screen, time scale and audio pause to take
			// effect.
			Engine.Frame();
			var options = Camera.main.GetComponent<Options>();
			var pause = options.pauseScreen.GetComponent<LevelScriptPause>();
			Assert.True(options.pauseScreen.activeSelf);
			Assert.True(Time.timeScale <= 0.1f);
			Assert.True(AudioListener.pause);
			Assert.Equal(2, pause.score);
			// The score is the 2 rows dug, while the level text still shows 1.
			Assert.Equal("1", pause.textLevel[0].text);

			// 0.6 seconds pass so that Options takes the next click.
			Engine.Run(0.6f);
			Engine.Click("leaderboard2");
			Assert.Equal(1, GooglePlayManager.Instance.boards.best["leaderboard_level"]);
			Engine.Run(1.1f);
			// Escape, pressed after the wait, restores the time scale to 1 and hides the pause
			// screen.
			Engine.Key("escape");
			Assert.Equal(1, Time.timeScale);
			Assert.False(options.pauseScreen.activeSelf);
		}

		[Fact]
		public void TheEasyModeBannerOnThePauseScreenReloadsTheLevelInEasyMode()
		{
			var main = Session.Round();
			Engine.Click("Pause");
			Engine.Run(0.6f);
			Engine.Click("Easy Mode Banner Pause");
			Assert.Equal(1, PlayerPrefs.GetInt("EasyMode"));
			Assert.True(Session.RunUntil(() => MainScript.easyModeOn, 3));
			// A different MainScript shows the level was reloaded, and easy mode starts lifeTimer
			// at 15.
			Assert.NotSame(main, Camera.main.GetComponent<MainScript>());
			Assert.Equal(1, Time.timeScale);
			Assert.Equal(15, MainScript.lifeTimer);
		}

		[Fact]
		public void RowsOfABiomeLeftAboveTheCharacterAreBuiltAgainBelowAndASpecialRowLeavingIsCountedOff()
		{
			// A fixed seed makes the random specials in the rows repeatable.
			Random.InitState(8);
			Level("whichRow", 4);
			Cloner.cakeCount = 61;  // a cake due in the next rows built: there, a special is rolled on the same cube
			var top = Cloner.myList[0];
			var stars = Cloner.stars[0];
			top.position = new Vector3(top.position.x, top.position.y, 10);
			stars.SetActive(true);
			// Parented to the top row and listed as a special row, the stars leave with the row,
			// and starsCounter is set to 3 so the drop to 2 can be seen.
			stars.transform.parent = top;
			Cloner.specialRowList.Add(stars);
			Cloner.starsCounter = 3;
			Plain(0, 0, -1, -2, -3, -4, -5, -6, -7);
			// Seven digs take the character to -6 with the top row still at 0. The eighth dig
			// moves the top row down to -20.
			for (int row = 0; row < 7; row++) Session.Dig("down");
			Assert.Equal(0, top.position.y);
			Session.Dig("down");
			Assert.Equal(-20, top.position.y);
			// currentRow then becomes the next row in myList.
			Assert.Same(Cloner.myList[1], Cloner.currentRow);
			Assert.NotNull(Session.At(0, -20));
			Assert.Equal(2, Cloner.starsCounter);
			Assert.False(stars.activeSelf);
			var cakes = Cakes();
			Assert.NotEmpty(cakes);
			// Every cake in the level is expected to be listed in destroyer.
			Assert.All(cakes, cake => Assert.Contains(cake, Cloner.destroyer));
		}

		[Fact]
		public void PassingTheMarkerAtAQuarterOfTheEasyHighScoreShowsTheEffect()
		{
			var main = Level("HighScoreEasy", 20, "EasyMode", 1);
			// With HighScoreEasy at 20, the markers sit at 20, 10, 15 and 5 deep: the full score,
			// a half, three quarters and a quarter.
			Assert.Equal(-20, main.highScorer.transform.position.y);
			Assert.Equal(-10, main.highScorer2.transform.position.y);
			Assert.Equal(-15, main.highScorer4.transform.position.y);
			Assert.Equal(-5, main.highScorer3.transform.position.y);
			Plain(0, -1, -2, -3, -4, -5);
			for (int row = 0; row < 5; row++) Session.Dig("down");
			Assert.NotNull(main.highScorer3);
			// Five digs reach -4, and the sixth reaches -5, the quarter marker. That marker is
			// destroyed, which is checked with Unity's == null, and the effect appears at -5 while
			// the three-quarter marker remains.
			Session.Dig("down");
			Assert.True(main.highScorer3 == null);
			Assert.Equal(-5, GameObject.Find("High Score Stuff(Clone)").transform.position.y);
			Assert.Contains(main.highScoreSound, main.goatAudio.played);
			Assert.NotNull(main.highScorer4);
		}

		[Fact]
		public void WaterUnderTheCharacterSlowsItAndDrainsACrumblingCubeGivesWay()
		{
			var main = Session.Round();
			var water = Session.Place(Cloner.water, 0, -1);
			var crumbling = Session.Place(Cloner.brokenCube, 1, -1);
			Session.Dig("down");
			Assert.True(WaterPhysics.killGravity);
			// Moving right onto (1, 0) leaves the water and stands the character on the crumbling
			// cube at (1, -1).
			Session.Dig("right");
			Assert.True(Session.RunUntil(() => !water.activeSelf, 2));
			Assert.Equal(1, MainScript.waterKilled);
			Assert.False(WaterPhysics.killGravity);
			Assert.Equal(1, MainScript.brokenCuber);
			Assert.True(Session.RunUntil(() => !crumbling.activeSelf, 2));
			EndRound(main);
			// totalbrokenCubes is read only after the round ends.
			Assert.Equal(1, PlayerPrefs.GetInt("totalbrokenCubes"));
		}

		[Fact]
		public void LavaUnderTheCharacterEndsTheRound()
		{
			var main = Session.Round();
			// Lava right under the dug spot ends the round with the lava death recorded.
			Session.Place(Cloner.lava, 0, -1);
			Session.Dig("down");
			Assert.True(MainScript.dead);
			Assert.Equal(1, PlayerPrefs.GetInt("lavaDeath"));
			Assert.True(Session.RunUntil(() => main.XPBar.activeSelf, 2));
		}

		[Fact]
		public void APipesRushFlushesTheCharacterInItsRowAway()
		{
			var main = Session.Round();
			var row = Cloner.myList[1];
			row.position = new Vector3(row.position.x, row.position.y, 10);
			var pipes = Cloner.piper[0];
			// The pipes are placed at x 10 at row 1's height and parented to it. After two digs
			// the character sits at (0, -1) and is expected to be flushed within 6 seconds.
			pipes.transform.position = new Vector3(10, row.position.y, 0);
			pipes.SetActive(true);
			pipes.transform.parent = row;
			Session.Dig("down");
			Session.Dig("down");
			Assert.Equal(new Vector3(0, -1, 0), MainScript.charaTransform.position);
			Assert.True(Session.RunUntil(() => PlayerPrefs.GetInt("pipeDeath") == 1, 6));
			Assert.True(MainScript.dead);
			Assert.True(Session.RunUntil(() => main.XPBar.activeSelf, 2));
		}
	}
}
