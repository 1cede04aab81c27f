/*
 * Tests of the store, leaderboard, cloud save, share, rating and multiplayer flows on screens
 * built by Screens.PluginScreen. The tests that take a bool run once for iOS and once for Android.
 * A purchase only goes through after Screens.ApproveNextPurchase, and the plugin managers'
 * instance fields record what the game sent, so the assertions read them back.
 */
using System.Text;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PluginTests
	{
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void CoinsBoughtAreGrantedOnlyWhenThePaymentIsApproved(bool ios)
		{
			Screens.PluginScreen(ios, "Get Coins");
			Engine.Click("Get Coins");
			Engine.Run(1.1f);
			Engine.Click("Buy Coins 1");
			Engine.Run(1);
			// The first purchase, made without approval, grants nothing.
			Assert.Equal(0, PlayerPrefs.GetInt("coins"));

			Screens.ApproveNextPurchase();
			Engine.Click("Buy Coins 1");
			Engine.Run(1);
			Assert.Equal(150, PlayerPrefs.GetInt("coins"));
			Assert.Equal("150", Screens.CoinsShown);
			// After a purchase the claw machine's buttons are rechecked, and with coins owned the
			// get-coins button stays hidden.
			Assert.False(GameObject.Find("Play Buttons").GetComponent<WhichButton>().button2.activeSelf);

			Engine.Click("Exit IAP");
			Engine.Run(1);
			// Exiting removes the pop-up clone made from options.buyCoins.
			Assert.Null(GameObject.Find("Buy Coins(Clone)"));
		}

		[Fact]
		public void UnlockNowBuysTheAnimalSelectedInTheTrophies()
		{
			Session.Farm();
			Engine.LoadScene("Trophies");
			Engine.Run(1);
			var goat = GameObject.Find("Mr Goat").transform.position;
			// The trophies are 106.2 / 38 apart in the row Screens builds, so the drag moves the
			// row by exactly one trophy, from 0.3 left of the goat to one spacing further. The
			// repeated end point holds the mouse there for several frames, and the giraffe, last
			// in the wrapping row, is expected to end up picked.
			var far = goat + new Vector3(106.2f / 38 - 0.3f, 0, 0);
			Screens.Drag("Mr Goat", goat - new Vector3(0.3f, 0, 0), far, far, far, far, far, far);
			Engine.Run(1);
			Screens.ApproveNextPurchase();
			Engine.Click("Unlock Now");
			Engine.Run(1);
			Assert.Equal(1, PlayerPrefs.GetInt("giraffeUnlocked"));
			Assert.Contains("Purchase Completed: Thank you for your purchase. Enjoy the game!", AndroidMessage.shown);
		}

		[Fact]
		public void RestoreGivesBackTheCharactersBought()
		{
			Screens.PluginScreen(true, "Unlock Now", "Restore");
			// whichBuyer 1 makes Unlock Now buy the cow, which Restore must then bring back.
			Options.whichBuyer = 1;
			Screens.ApproveNextPurchase();
			Engine.Click("Unlock Now");
			Engine.Run(1);
			// Wiping PlayerPrefs removes the unlock, so only Restore can set cowUnlocked again.
			PlayerPrefs.DeleteAll();

			Engine.Click("Restore");
			Engine.Run(1);
			Assert.Equal(1, PlayerPrefs.GetInt("cowUnlocked"));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void PriceLabelsShowTheStorePrices(bool ios)
		{
			Screens.PluginScreen(ios);
			var labels = new TextMesh[4];
			// Each FindPrice gets its index and its own label before 0.6 seconds pass for the
			// prices to arrive.
			Engine.Build(() =>
			{
				for (int which = 0; which < 4; which++)
				{
					var price = new GameObject("Price " + which).AddComponent<FindPrice>();
					price.whichOne = which;
					labels[which] = price.moniesMesh = price.gameObject.AddComponent<TextMesh>();
				}
			});
			Engine.Run(0.6f);
			Assert.Equal(new[] { "$0.99", "$2.99", "$4.99", "$1.99" }, System.Array.ConvertAll(labels, label => label.text));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void LeaderboardSubmitsTheLevelAndHighScores(bool ios)
		{
			Screens.PluginScreen(ios, "leaderboard");
			PlayerPrefs.SetInt("currentLevel", 3);
			PlayerPrefs.SetInt("HighScore", 120);
			PlayerPrefs.SetInt("HighScoreEasy", 40);
			Engine.Click("leaderboard");
			Engine.Run(1.5f);
			// Each platform's manager keeps the best value submitted per board, so one lookup
			// covers both platforms.
			var best = ios ? GameCenterManager.instance.boards.best : GooglePlayManager.instance.boards.best;
			Assert.Equal(120, best["leaderboard_scores"]);
			Assert.Equal(40, best["leaderboard_scores2"]);
			// The level board: the level the game keeps under PlayerPrefs "currentLevel" (Options.leaderboard reads
			// "CurrentLevel" until that mismatch is mended).
			Assert.Equal(PlayerPrefs.GetInt("currentLevel"), best["leaderboard_level"]);
		}

		[Fact]
		public void SavedGamesShowOnGooglePlayAndTheProgressGoesToICloud()
		{
			Screens.PluginScreen(false, "savegame");
			Engine.Click("savegame");
			Engine.Run(1.1f);
			Assert.Equal(1, GooglePlaySavedGamesManager.instance.timesShown);

			PlayerPrefs.SetInt("HighScore", 120);
			PlayerPrefs.SetInt("coins", 35);
			PlayerPrefs.SetString("lastname", "Mr Goat");
			var save = new GameObject("Cloud").AddComponent<iosSave>();
			// SendMessage calls Save by name, and the following 4 seconds give it time to write to
			// the cloud store.
			save.SendMessage("Save");
			Engine.Run(4);
			var cloud = iCloudManager.instance.store;
			// string1 begins with the high score and the coins, while string2 and string3 each
			// hold 25 separators.
			Assert.StartsWith("120|35|", cloud["string1"]);
			Assert.Equal(25, cloud["string2"].Split('|').Length - 1);
			Assert.Equal(25, cloud["string3"].Split('|').Length - 1);
			Assert.Contains("|Mr Goat|", cloud["string4"]);
			// loadStart requests string1 alone.
			save.SendMessage("loadStart");
			Assert.Equal(new[] { "string1" }, iCloudManager.instance.requested);
		}

		[Fact]
		public void ShareHandsTheRoundsScoreToTheShareSheet()
		{
			Screens.PluginScreen(true, "Share", "Share3");
			LevelScript.passedScore = 42;
			Engine.Click("Share");
			Engine.Run(1.1f);
			Assert.Equal(new[] { "My score: 42" }, IOSSocialManager.instance.shared);

			// With iosMode turned off, Share3 goes to the Android share gate, checked right away
			// without running time.
			ScreenCalibrate.iosMode = false;
			Engine.Click("Share3");
			Assert.Equal(new[] { "My score: 42" }, AndroidSocialGate.instance.shared);
		}

		[Fact]
		public void RatingGivesCoinsAndOpensTheStoreAndFreeCoinsGiveMore()
		{
			var options = Screens.PluginScreen(false, "RATE", "FREE COINS");
			Engine.Click("RATE");
			Engine.Run(1);
			// Rating pays 150 coins, records rated, opens the store page once and hides the rate
			// button. Free coins then add 500, giving 650.
			Assert.Equal(150, PlayerPrefs.GetInt("coins"));
			Assert.Equal(1, PlayerPrefs.GetInt("rated"));
			Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID" }, Application.openedURLs);
			Assert.False(options.rate.activeSelf);

			Engine.Click("FREE COINS");
			Engine.Run(1);
			Assert.Equal(650, PlayerPrefs.GetInt("coins"));
			Assert.Equal("650", Screens.CoinsShown);
		}

		[Fact]
		public void MultiplayerLooksForAMatchSaysHelloAndShowsWhatArrives()
		{
			Session.Fresh();
			Engine.Build(() =>
			{
				var player = new GameObject("Multiplayer");
				player.AddComponent<Multiplayer>();
				player.AddComponent<RealTimeMatch>();
			});
			// After 5.1 seconds a match search is running, and 5 more seconds bring exactly one
			// sent message.
			Engine.Run(5.1f);
			Assert.True(GooglePlayRTM.instance.findingMatch);
			Engine.Run(5);
			Assert.Equal("hello world", Encoding.UTF8.GetString(Assert.Single(GooglePlayRTM.instance.sent)));

			// Data arriving from another player must show up as a message, matched as the game
			// writes it.
			GooglePlayRTM.instance.ReceiveFromPlayer(Encoding.UTF8.GetBytes("hi there"));
			Assert.Contains("Data Eeceived: player data: hi there", AndroidMessage.shown);
		}
	}
}
