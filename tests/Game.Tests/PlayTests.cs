/*
 * Tests that drive the game through the Session and Engine helpers. Each one sets up the farm or a
 * round, feeds clicks, keys or Session.Dig, and advances simulated time. Then it checks state on
 * MainScript and TitleHide, the score and coin texts, and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PlayTests
	{
		[Fact]
		public void HittingTheTitleHidesItAndLetsDiggingStart()
		{
			var main = Session.Farm();
			// goer stays 0 before the title is hit, and the last assertion waits up to 3 seconds
			// for it to rise.
			Assert.Equal(0, main.goer);
			Engine.Click("TITLE");
			Engine.Run(1.5f);
			Assert.True(TitleHide.titleHidden);
			Assert.Null(GameObject.Find("TITLE"));
			Assert.True(Session.RunUntil(() => main.goer > 0, 3));
		}

		[Fact]
		public void ArrowKeysDigTheNeighbourBlockAndMoveOneUnit()
		{
			var main = Session.Round();
			var below = Session.At(0, 0);
			Session.Dig("down");
			Assert.False(below.activeSelf);
			// After digging down, the character stands where the dug block at (0, 0) was.
			Assert.Equal(new Vector3(0, 0, 0), MainScript.charaTransform.position);
			Assert.Equal(1, main.blocksDug);
			Assert.Equal(1, main.score);
			Assert.Equal("1", main.score2[0].text);
			Assert.True(MainScript.startRound);

			var right = Session.At(1, 0);
			Session.Dig("right");
			Assert.False(right.activeSelf);
			Assert.Equal(new Vector3(1, 0, 0), MainScript.charaTransform.position);
			Assert.Equal(2, main.blocksDug);

			// Moving left back into the space already dug changes the position but leaves
			// blocksDug at 2.
			Session.Dig("left");
			Assert.Equal(new Vector3(0, 0, 0), MainScript.charaTransform.position);
			Assert.Equal(2, main.blocksDug);
		}

		[Fact]
		public void ATapDigsDownWhenPlayedByTouch()
		{
			var main = Session.Round();
			Engine.Click("Down");
			Engine.Run(0.3f);
			Assert.Equal(new Vector3(0, 0, 0), MainScript.charaTransform.position);
			Assert.Equal(1, main.blocksDug);
		}

		[Fact]
		public void DiggingACoinAddsACoinAndACakeAddsTime()
		{
			var main = Session.Round();
			var cloner = GameObject.Find("Cloner").GetComponent<Cloner>();
			Session.Place(cloner.coin, 0, 0);
			Session.Dig("down");
			Assert.Equal(1, MainScript.coins);
			Assert.Equal("1", main.coins2[0].text);
			// A coin raises coins but not blocksDug.
			Assert.Equal(0, main.blocksDug);

			Session.Place(cloner.cake, 0, -1);
			MainScript.lifeTimer = 5;
			Session.Dig("down");
			Assert.Equal(1, MainScript.cakesGot);
			// With lifeTimer set to 5, the range 7 to 7.5 leaves room for the time spent during
			// the dig.
			Assert.InRange(MainScript.lifeTimer, 7, 7.5f);
		}

		[Fact]
		public void WhenTheTimerRunsOutTheRoundEndsWithItsStatsAndTheResults()
		{
			var main = Session.Round();
			Engine.Key("down");
			// One key press starts the round, and then up to 11 seconds are allowed for the timer
			// to run out.
			Assert.True(Session.RunUntil(() => MainScript.dead, 11));
			// The extra second lets the end-of-round stats reach PlayerPrefs before they are read.
			Engine.Run(1);
			Assert.Equal(1, PlayerPrefs.GetInt("foodDeath"));
			Assert.Equal(1, PlayerPrefs.GetInt("stats-BlocksDug"));
			Assert.Equal(0, PlayerPrefs.GetInt("totalCakes"));
			Assert.True(main.XPBar.activeSelf);
			Assert.True(MainScript.noMoreMovement);
		}
	}
}
