/*
 * Registers the four coin packs of PaymentManagerExample and the SKUs character_1 to character_37
 * with AndroidInAppPurchaseManager, hooks the three billing events and then loads the store. A
 * successful connection fetches the product details. A successful purchase of a coin pack is
 * consumed, and its grant waits for OnProductConsumed; any other successful SKU is granted at
 * once. grant unlocks the SKU through PaymentManagerExample, tells the main camera's scripts to
 * recheck trophies and coins, and thanks the player, while failed purchases or consumes are shown
 * in a native message.
 */
using UnityEngine;

// Android purchases, the counterpart of PaymentManagerExample: the same products, bought through Android Native's
// billing. A character is granted once bought; a coin pack once consumed, so that it can be bought again.
public class GameBillingManagerExample {

	/// <summary>
	/// Set once init has run, so a second call neither registers the products again nor subscribes
	/// the handlers twice, which would run each grant twice per purchase.
	/// </summary>
	private static bool IsInitialized = false;

	public static void init () {
		if(!IsInitialized) {
			AndroidInAppPurchaseManager.instance.addProduct(PaymentManagerExample.COINS_ITEM1);
			AndroidInAppPurchaseManager.instance.addProduct(PaymentManagerExample.COINS_ITEM2);
			AndroidInAppPurchaseManager.instance.addProduct(PaymentManagerExample.COINS_ITEM3);
			AndroidInAppPurchaseManager.instance.addProduct(PaymentManagerExample.COINS_ITEM4);
			for (int i = 1; i <= 37; i++) {
				AndroidInAppPurchaseManager.instance.addProduct("character_" + i);
			}

			// Hooked before loadStore so that a setup result raised from it still reaches
			// OnBillingConnected.
			AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
			AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
			AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;

			IsInitialized = true;
			AndroidInAppPurchaseManager.instance.loadStore();
		}
	}

	public static void purchase (string SKU) {
		AndroidInAppPurchaseManager.instance.purchase(SKU);
	}

	private static void OnBillingConnected (BillingResult result) {
		Debug.Log ("Connection Response: " + result.response + " " + result.message);
		if (result.isSuccess) {
			AndroidInAppPurchaseManager.instance.retrieveProducDetails();
		}
	}

	private static void OnProductPurchased (BillingResult result) {
		Debug.Log ("Purchase Response: " + result.response + " " + result.message);
		if (result.isSuccess) {
			string SKU = result.purchase.SKU;
			if (SKU == PaymentManagerExample.COINS_ITEM1 || SKU == PaymentManagerExample.COINS_ITEM2 || SKU == PaymentManagerExample.COINS_ITEM3 || SKU == PaymentManagerExample.COINS_ITEM4) {
				AndroidInAppPurchaseManager.instance.consume(SKU);
			} else {
				grant(SKU);
			}
		} else {
			AndroidMessage.Create("Product Purchase Failed", result.response + " " + result.message);
		}
	}

	private static void OnProductConsumed (BillingResult result) {
		Debug.Log ("Consume Response: " + result.response + " " + result.message);
		if (result.isSuccess) {
			grant(result.purchase.SKU);
		} else {
			AndroidMessage.Create("Product Consume Failed", result.response + " " + result.message);
		}
	}

	private static void grant (string SKU) {
		PaymentManagerExample.UnlockProducts(SKU);
		// SendMessage reaches only the scripts on the camera object itself, while the two
		// BroadcastMessage calls also reach its children.
		Camera.main.gameObject.SendMessage ("recheckTrophy");
		Camera.main.gameObject.BroadcastMessage ("RecheckCoins");
		Camera.main.gameObject.BroadcastMessage ("checker");
		AndroidMessage.Create ("Purchase Completed", "Thank you for your purchase. Enjoy the game!");
	}
}
