/*
 * Connects a Unity game to iOS StoreKit through IOSInAppPurchaseManager and turns store events
 * into saved rewards in PlayerPrefs. init must run first: it registers every product identifier,
 * subscribes the static handlers once and loads the store, after which buyItem starts purchases. A
 * new purchase goes from OnTransactionComplete to receipt verification, and
 * HandleOnVerificationComplete grants the reward; a restored transaction calls UnlockProducts
 * directly. Both grant paths write the same PlayerPrefs keys ("coins", "AskedSpecialOffer" and the
 * per-character "...Unlocked" flags), then ask scripts on the main camera's object to recheck
 * their state.
 */
using UnityEngine;

public class PaymentManagerExample  {

	

		/// <summary>
		/// Store identifiers for the four coin products; UnlockProducts and
		/// HandleOnVerificationComplete compare incoming identifiers against these exact strings,
		/// so they must match the identifiers configured in the store.
		/// </summary>
		public const string COINS_ITEM1 = "100coins";
		public const string COINS_ITEM2 = "500coins";
		public const string COINS_ITEM3 = "1000coins";
		public const string COINS_ITEM4 = "specialcoins";

		/// <summary>
		/// Identifiers for the 37 purchasable characters; each one maps to its own "...Unlocked"
		/// PlayerPrefs key in both grant methods, so a new character needs a constant here, a
		/// registration in init and an entry in both grant methods.
		/// </summary>
		public const string CHARA1 = "character_1";
		public const string CHARA2 = "character_2";
		public const string CHARA3 = "character_3";
		public const string CHARA4 = "character_4";
		public const string CHARA5 = "character_5";
		public const string CHARA6 = "character_6";
		public const string CHARA7 = "character_7";
		public const string CHARA8 = "character_8";
		public const string CHARA9 = "character_9";
		public const string CHARA10 = "character_10";
		public const string CHARA11 = "character_11";
		public const string CHARA12 = "character_12";
		public const string CHARA13 = "character_13";
		public const string CHARA14 = "character_14";
		public const string CHARA15 = "character_15";
		public const string CHARA16 = "character_16";
		public const string CHARA17 = "character_17";
		public const string CHARA18 = "character_18";
		public const string CHARA19 = "character_19";
		public const string CHARA20 = "character_20";
		public const string CHARA21 = "character_21";
		public const string CHARA22 = "character_22";
		public const string CHARA23 = "character_23";
		public const string CHARA24 = "character_24";
		public const string CHARA25 = "character_25";
		public const string CHARA26 = "character_26";
		public const string CHARA27 = "character_27";
		public const string CHARA28 = "character_28";
		public const string CHARA29 = "character_29";
		public const string CHARA30 = "character_30";
		public const string CHARA31 = "character_31";
		public const string CHARA32 = "character_32";
		public const string CHARA33 = "character_33";
		public const string CHARA34 = "character_34";
		public const string CHARA35 = "character_35";
		public const string CHARA36 = "character_36";
		public const string CHARA37 = "character_37";
	
	/// <summary>
	/// Guards the one-time setup in init; without it each extra init call would add the handlers
	/// again, and every later event would run them once per subscription, crediting coins more than
	/// once.
	/// </summary>
	private static bool IsInitialized = false;
	// Use this for initialization
	public static void init () {


		// Registration and event subscription happen only on the first call.
		if(!IsInitialized) {	
			// Products must be registered before LoadStore runs, because that request uses the
			// registered identifiers.
			IOSInAppPurchaseManager.instance.AddProductId(COINS_ITEM1);
			IOSInAppPurchaseManager.instance.AddProductId(COINS_ITEM2);
			IOSInAppPurchaseManager.instance.AddProductId(COINS_ITEM3);
			IOSInAppPurchaseManager.instance.AddProductId(COINS_ITEM4);

			IOSInAppPurchaseManager.instance.AddProductId(CHARA1);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA2);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA3);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA4);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA5);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA6);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA7);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA8);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA9);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA10);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA11);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA12);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA13);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA14);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA15);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA16);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA17);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA18);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA19);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA20);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA21);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA22);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA23);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA24);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA25);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA26);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA27);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA28);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA29);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA30);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA31);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA32);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA33);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA34);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA35);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA36);
			IOSInAppPurchaseManager.instance.AddProductId(CHARA37);

			
			//Subscribe to purchase verification result
			IOSInAppPurchaseManager.OnVerificationComplete += HandleOnVerificationComplete;
			IOSInAppPurchaseManager.OnStoreKitInitComplete += OnStoreKitInitComplete;
			
			// The Purchased state routes to verification, and the Restored state routes straight
			// to UnlockProducts.
			IOSInAppPurchaseManager.OnTransactionComplete +=  OnTransactionComplete;
			IOSInAppPurchaseManager.OnRestoreComplete += OnRestoreComplete;

			IsInitialized = true;
		}
		// Runs on every call, including repeated ones, so calling init again reloads the store
		// without re-registering anything.
		IOSInAppPurchaseManager.instance.LoadStore();
	}
	

	/// <summary>
	/// Only starts the purchase; the outcome arrives later through OnTransactionComplete, and
	/// nothing is granted here.
	/// </summary>
	public static void buyItem(string productId){
		IOSInAppPurchaseManager.instance.BuyProduct(productId);
	}

	/// <summary>
	/// Applies the reward for one product identifier; only the restore branch in this file calls
	/// it. Each check is a separate if rather than else-if, so the identifier is compared against
	/// all 41 constants, and an identifier matching none of them changes nothing.
	/// </summary>
	public static void UnlockProducts(string productIdentifier) {
				// PlayerPrefs.GetInt returns 0 for a missing key, so a first purchase of the
				// 100coins product on a fresh install stores 0 + 150 = 150; with 40 coins already
				// saved it stores 190.
				if (productIdentifier == COINS_ITEM1) {
						PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 150);
				}
				if (productIdentifier == COINS_ITEM2) {
						PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 750);
				}
				if (productIdentifier == COINS_ITEM3) {
						PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1500);
				}
				// The special pack adds 750 coins only while "AskedSpecialOffer" is still 0 and
				// then sets it to 1, so a second delivery of this product, for example a later
				// restore, adds nothing.
				if (productIdentifier == COINS_ITEM4) {
						if (PlayerPrefs.GetInt ("AskedSpecialOffer") == 0) {
								PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 750);
								PlayerPrefs.SetInt ("AskedSpecialOffer", 1);
						}
				}

				// Character unlocks set a flag to 1, so granting the same character again leaves
				// the saved state unchanged.
				if (productIdentifier == CHARA1) {
						PlayerPrefs.SetInt ("cowUnlocked", 1);
				}
				if (productIdentifier == CHARA2) {
						PlayerPrefs.SetInt ("pigUnlocked", 1);
				}
				if (productIdentifier == CHARA3) {
						PlayerPrefs.SetInt ("narwhalUnlocked", 1);
				}
				if (productIdentifier == CHARA4) {
						PlayerPrefs.SetInt ("penguinUnlocked", 1);
				}
				if (productIdentifier == CHARA5) {
						PlayerPrefs.SetInt ("sheepUnlocked", 1);
				}
				if (productIdentifier == CHARA6) {
						PlayerPrefs.SetInt ("polarBearUnlocked", 1);
				}
				if (productIdentifier == CHARA7) {
						PlayerPrefs.SetInt ("snakeUnlocked", 1);
				}
				if (productIdentifier == CHARA8) {
						PlayerPrefs.SetInt ("horseUnlocked", 1);
				}
				if (productIdentifier == CHARA9) {
						PlayerPrefs.SetInt ("chickenUnlocked", 1);
				}
				if (productIdentifier == CHARA10) {
						PlayerPrefs.SetInt ("wolfUnlocked", 1);
				}
				if (productIdentifier == CHARA11) {
						PlayerPrefs.SetInt ("crabUnlocked", 1);
				}
				if (productIdentifier == CHARA12) {
						PlayerPrefs.SetInt ("cucumberUnlocked", 1);
				}
				if (productIdentifier == CHARA13) {
						PlayerPrefs.SetInt ("dinosaurUnlocked", 1);
				}
				if (productIdentifier == CHARA14) {
						PlayerPrefs.SetInt ("elephantUnlocked", 1);
				}
				if (productIdentifier == CHARA15) {
						PlayerPrefs.SetInt ("goldfishUnlocked", 1);
				}
				if (productIdentifier == CHARA16) {
						PlayerPrefs.SetInt ("llamaUnlocked", 1);
				}
				if (productIdentifier == CHARA17) {
						PlayerPrefs.SetInt ("mummyUnlocked", 1);
				}
				if (productIdentifier == CHARA18) {
						PlayerPrefs.SetInt ("onionUnlocked", 1);
				}
				if (productIdentifier == CHARA19) {
						PlayerPrefs.SetInt ("pumpkinUnlocked", 1);
				}
				if (productIdentifier == CHARA20) {
						PlayerPrefs.SetInt ("redpandaUnlocked", 1);
				}
				if (productIdentifier == CHARA21) {
						PlayerPrefs.SetInt ("skeletonUnlocked", 1);
				}
				if (productIdentifier == CHARA22) {
						PlayerPrefs.SetInt ("spiderUnlocked", 1);
				}
				if (productIdentifier == CHARA23) {
						PlayerPrefs.SetInt ("squidUnlocked", 1);
				}
				if (productIdentifier == CHARA24) {
						PlayerPrefs.SetInt ("squirrelUnlocked", 1);
				}
				if (productIdentifier == CHARA25) {
						PlayerPrefs.SetInt ("tomatoUnlocked", 1);
				}
				if (productIdentifier == CHARA26) {
						PlayerPrefs.SetInt ("turtleUnlocked", 1);
				}
				if (productIdentifier == CHARA27) {
						PlayerPrefs.SetInt ("walrusUnlocked", 1);
				}
				if (productIdentifier == CHARA28) {
						PlayerPrefs.SetInt ("zombieUnlocked", 1);
				}
				if (productIdentifier == CHARA29) {
						PlayerPrefs.SetInt ("loliUnlocked", 1);
				}
				if (productIdentifier == CHARA30) {
						PlayerPrefs.SetInt ("tigerUnlocked", 1);
				}
				if (productIdentifier == CHARA31) {
						PlayerPrefs.SetInt ("ratUnlocked", 1);
				}
				if (productIdentifier == CHARA32) {
						PlayerPrefs.SetInt ("ladpenguinUnlocked", 1);
				}
				if (productIdentifier == CHARA33) {
						PlayerPrefs.SetInt ("catUnlocked", 1);
				}
				if (productIdentifier == CHARA34) {
						PlayerPrefs.SetInt ("dogUnlocked", 1);
				}
				if (productIdentifier == CHARA35) {
						PlayerPrefs.SetInt ("ghostUnlocked", 1);
				}
				if (productIdentifier == CHARA36) {
						PlayerPrefs.SetInt ("giraffeUnlocked", 1);
				}
				if (productIdentifier == CHARA37) {
						PlayerPrefs.SetInt ("batUnlocked", 1);
				}






		}
//PURCHASE RESTORE
	private static void OnTransactionComplete (IOSStoreKitResult result) {
			Debug.Log ("OnTransactionComplete: " + result.ProductIdentifier);
			Debug.Log ("OnTransactionComplete: state: " + result.State);
			
			// The handling depends on the transaction state; other InAppPurchaseState values match
			// no case and are ignored.
			switch (result.State) {
			case InAppPurchaseState.Purchased:
				// A new purchase grants nothing here; it requests receipt verification, and
				// HandleOnVerificationComplete does the granting when that response arrives.
				IOSInAppPurchaseManager.instance.VerifyLastPurchase("https://buy.itunes.apple.com/verifyReceipt");
				break;
			
			case InAppPurchaseState.Restored:				
				// Restored transactions skip verification and grant at once. Coin packs are added
				// again on each restore, while the special pack and character flags stay as they
				// were after the first grant.
				UnlockProducts (result.ProductIdentifier);
				break;
			
			// Deferred transactions only leave the switch; nothing is granted until a later
			// transaction event arrives for them.
			case InAppPurchaseState.Deferred:
				break;
			
			case InAppPurchaseState.Failed:
				// Failures are only logged with the error code and description; no state is
				// changed and the player is shown nothing.
				Debug.Log ("Transaction failed with error, code: " + result.Error.Code);
				Debug.Log ("Transaction failed with error, description: " + result.Error.Description);
				break;
			}
			
		}






	
				/// <summary>
				/// Runs after the whole restore request ends, after each restored item has already
				/// gone through OnTransactionComplete, so it only refreshes the scene and informs
				/// the player.
				/// </summary>
				private static void OnRestoreComplete(IOSStoreKitRestoreResult res) {
						if (res.IsSucceeded) {
								// Camera.main finds the camera tagged MainCamera; SendMessage
								// calls "recheckTrophy" on components of that object only, while
								// the two BroadcastMessage calls also reach its children. With the
								// default options, Unity logs an error when no receiver has the
								// method.
								Camera.main.gameObject.SendMessage ("recheckTrophy");
								Camera.main.gameObject.BroadcastMessage ("RecheckCoins");
								Camera.main.gameObject.BroadcastMessage ("checker");
		// The popup is shown only when the restore succeeded; a failed restore takes the empty
		// branch and nothing is shown.
		IOSNativePopUpManager.showMessage ("Purchases Restored",  "Enjoy the game!");
						} else {
							
		
						}
				}




	/// <summary>
	/// Receives the result of VerifyLastPurchase and grants the verified product, using the same
	/// identifier-to-key mapping as UnlockProducts, so both need the same changes when products
	/// change.
	/// </summary>
	private static void HandleOnVerificationComplete(IOSStoreKitVerificationResponse response) {
			
			// Logs the raw verification response before the status check, so rejected receipts can
			// also be inspected in the log.
			Debug.Log ("ORIGINAL JSON: " + response.originalJSON);
			
			
		// status = 0 if success
			if (response.status == 0) {

				// Coin grants add to the stored balance: 750 for the 500coins product, so 200
				// saved coins become 950.
				if (response.productIdentifier == COINS_ITEM1) {
						PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 150);
				}
				if (response.productIdentifier == COINS_ITEM2) {
						PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 750);
				}
				if (response.productIdentifier == COINS_ITEM3) {
						PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1500);
				}
				// As in UnlockProducts, the special pack adds coins only once per install, guarded
				// by "AskedSpecialOffer".
				if (response.productIdentifier == COINS_ITEM4) {
						if (PlayerPrefs.GetInt ("AskedSpecialOffer") == 0) {
								PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 750);
								PlayerPrefs.SetInt ("AskedSpecialOffer", 1);
						}
				}
				
				if (response.productIdentifier == CHARA1) {
						PlayerPrefs.SetInt ("cowUnlocked", 1);
				}
				if (response.productIdentifier == CHARA2) {
						PlayerPrefs.SetInt ("pigUnlocked", 1);
				}
				if (response.productIdentifier == CHARA3) {
						PlayerPrefs.SetInt ("narwhalUnlocked", 1);
				}
				if (response.productIdentifier == CHARA4) {
						PlayerPrefs.SetInt ("penguinUnlocked", 1);
				}
				if (response.productIdentifier == CHARA5) {
						PlayerPrefs.SetInt ("sheepUnlocked", 1);
				}
				if (response.productIdentifier == CHARA6) {
						PlayerPrefs.SetInt ("polarBearUnlocked", 1);
				}
				if (response.productIdentifier == CHARA7) {
						PlayerPrefs.SetInt ("snakeUnlocked", 1);
				}
				if (response.productIdentifier == CHARA8) {
						PlayerPrefs.SetInt ("horseUnlocked", 1);
				}
				if (response.productIdentifier == CHARA9) {
						PlayerPrefs.SetInt ("chickenUnlocked", 1);
				}
				if (response.productIdentifier == CHARA10) {
						PlayerPrefs.SetInt ("wolfUnlocked", 1);
				}
				if (response.productIdentifier == CHARA11) {
						PlayerPrefs.SetInt ("crabUnlocked", 1);
				}
				if (response.productIdentifier == CHARA12) {
						PlayerPrefs.SetInt ("cucumberUnlocked", 1);
				}
				if (response.productIdentifier == CHARA13) {
						PlayerPrefs.SetInt ("dinosaurUnlocked", 1);
				}
				if (response.productIdentifier == CHARA14) {
						PlayerPrefs.SetInt ("elephantUnlocked", 1);
				}
				if (response.productIdentifier == CHARA15) {
						PlayerPrefs.SetInt ("goldfishUnlocked", 1);
				}
				if (response.productIdentifier == CHARA16) {
						PlayerPrefs.SetInt ("llamaUnlocked", 1);
				}
				if (response.productIdentifier == CHARA17) {
						PlayerPrefs.SetInt ("mummyUnlocked", 1);
				}
				if (response.productIdentifier == CHARA18) {
						PlayerPrefs.SetInt ("onionUnlocked", 1);
				}
				if (response.productIdentifier == CHARA19) {
						PlayerPrefs.SetInt ("pumpkinUnlocked", 1);
				}
				if (response.productIdentifier == CHARA20) {
						PlayerPrefs.SetInt ("redpandaUnlocked", 1);
				}
				if (response.productIdentifier == CHARA21) {
						PlayerPrefs.SetInt ("skeletonUnlocked", 1);
				}
				if (response.productIdentifier == CHARA22) {
						PlayerPrefs.SetInt ("spiderUnlocked", 1);
				}
				if (response.productIdentifier == CHARA23) {
						PlayerPrefs.SetInt ("squidUnlocked", 1);
				}
				if (response.productIdentifier == CHARA24) {
						PlayerPrefs.SetInt ("squirrelUnlocked", 1);
				}
				if (response.productIdentifier == CHARA25) {
						PlayerPrefs.SetInt ("tomatoUnlocked", 1);
				}
				if (response.productIdentifier == CHARA26) {
						PlayerPrefs.SetInt ("turtleUnlocked", 1);
				}
				if (response.productIdentifier == CHARA27) {
						PlayerPrefs.SetInt ("walrusUnlocked", 1);
				}
				if (response.productIdentifier == CHARA28) {
						PlayerPrefs.SetInt ("zombieUnlocked", 1);
				}
				if (response.productIdentifier == CHARA29) {
						PlayerPrefs.SetInt ("loliUnlocked", 1);
				}
				if (response.productIdentifier == CHARA30) {
						PlayerPrefs.SetInt ("tigerUnlocked", 1);
				}
				if (response.productIdentifier == CHARA31) {
						PlayerPrefs.SetInt ("ratUnlocked", 1);
				}
				if (response.productIdentifier == CHARA32) {
						PlayerPrefs.SetInt ("ladpenguinUnlocked", 1);
				}
				if (response.productIdentifier == CHARA33) {
						PlayerPrefs.SetInt ("catUnlocked", 1);
				}
				if (response.productIdentifier == CHARA34) {
						PlayerPrefs.SetInt ("dogUnlocked", 1);
				}
				if (response.productIdentifier == CHARA35) {
						PlayerPrefs.SetInt ("ghostUnlocked", 1);
				}
				if (response.productIdentifier == CHARA36) {
						PlayerPrefs.SetInt ("giraffeUnlocked", 1);
				}
				if (response.productIdentifier == CHARA37) {
						PlayerPrefs.SetInt ("batUnlocked", 1);
				}
				// The refresh messages and the thank-you popup are sent after the PlayerPrefs
				// writes, so receivers reading PlayerPrefs see the new balance or unlock; a
				// non-zero status skips both the grant and these messages.
				Camera.main.gameObject.SendMessage ("recheckTrophy");
				Camera.main.gameObject.BroadcastMessage ("RecheckCoins");
				Camera.main.gameObject.BroadcastMessage ("checker");
				IOSNativePopUpManager.showMessage ("Purchase Completed", "Thank you for your purchase. Enjoy the game!");
			} 
			
		}

		/// <summary>
		/// Handles the end of the product request started by LoadStore, and only logs how many
		/// registered products the store reports as available.
		/// </summary>
		private static void OnStoreKitInitComplete (ISN_Result result) {
				//called then inventory request finished
				if (result.IsSucceeded) {
						int availableProductsCount = 0;
						
						// Products holds the templates returned for the registered identifiers,
						// and the count includes only those flagged available.
						foreach (IOSProductTemplate tpl in IOSInAppPurchaseManager.instance.Products) {
								//some CHARAs may be unavailable for different reasons
								if (tpl.IsAvaliable) {
										availableProductsCount++;
								}
						}
						
						// Logged only on success; a failed store load logs nothing here.
						Debug.Log ("StoreKit Init Succeeded Available products count: " + availableProductsCount);
				}
		}

}
