/*
 * Initializes one purchase manager at Start, chosen by ScreenCalibrate.iosMode.
 */
using UnityEngine;

[System.Serializable]
public class inAppPurchaseINIT : MonoBehaviour {

	void Start() {
		if (ScreenCalibrate.iosMode == true) PaymentManagerExample.init();
		else GameBillingManagerExample.init(); 
	}
}
