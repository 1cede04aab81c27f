using UnityEngine;

// Android purchases, the counterpart of PaymentManagerExample. So far only what its callers call.
public class GameBillingManagerExample {

	public static void init () {
	}

	public static void purchase (string SKU) {
	}
}
