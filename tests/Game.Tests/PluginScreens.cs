// The screens whose buttons reach the store, sign-in, cloud and share plugins, built as their scenes hold them: the
// camera with Options, the coin counter and the claw machine's play buttons that a purchase rechecks, the store set up
// by inAppPurchaseINIT, and the named buttons in a row before the camera. "Get Coins" opens the coin packs' pop-up; the camera and the share buttons carry the
// plugins' message receivers.
using UnityEngine;

namespace Game.Tests
{
	public static class PluginScreens
	{
		// A new session on the given platform, its screen holding the named buttons.
		public static Options Screen(bool ios, params string[] buttons)
		{
			Session.Fresh();
			ScreenCalibrate.iosMode = ios;
			Options options = null;
			Engine.Build(() =>
			{
				var cam = new GameObject("Main Camera") { tag = "MainCamera" };
				cam.transform.position = new Vector3(0, 0, -10);
				cam.AddComponent<Camera>();
				cam.AddComponent<SavedGames>();
				var coins = new GameObject("Coins");
				coins.transform.SetParent(cam.transform, false);
				Engine.Blanks(coins.AddComponent<CoinMinus>(), 5);
				var play = new GameObject("Play Buttons");
				play.transform.SetParent(cam.transform, false);
				Engine.Blanks(play.AddComponent<WhichButton>());
				for (int i = 0; i < buttons.Length; i++)
				{
					var button = Button(buttons[i], cam.transform, new Vector3(2 * i - 3, -3, 10));
					if (buttons[i].StartsWith("Share")) button.AddComponent<ScreenshotShare>();
				}
				var popup = new GameObject("Buy Coins");
				Button("Buy Coins 1", popup.transform, new Vector3(-2, 0, 0));
				Button("Exit IAP", popup.transform, new Vector3(2, 0, 0));
				options = cam.AddComponent<Options>();
				options.cam = cam.GetComponent<Camera>();
				options.buyCoins = Engine.Prefab(popup);
				Engine.Blanks(options, 5);
				new GameObject("IAP").AddComponent<inAppPurchaseINIT>();
			});
			return options;
		}

		static GameObject Button(string name, Transform parent, Vector3 local)
		{
			var go = new GameObject(name);
			go.transform.SetParent(parent, false);
			go.transform.localPosition = local;
			go.AddComponent<BoxCollider>();
			return go;
		}

		// The test's own call: the player pays for the next purchase.
		public static void ApproveNextPurchase()
		{
			if (ScreenCalibrate.iosMode) IOSInAppPurchaseManager.instance.ApproveNextPurchase();
			else AndroidInAppPurchaseManager.instance.ApproveNextPurchase();
		}

		// What the coin counter shows.
		public static string CoinsShown { get { return GameObject.Find("Coins").GetComponent<CoinMinus>().textCoins[0].text; } }
	}
}
