/*
 * Fills a price label for one of four coin products from the store, using the iOS manager when
 * ScreenCalibrate.iosMode is true and the Android manager otherwise. Start is a coroutine that
 * polls the store's loaded flag every 0.5 seconds, at most six times. On the first poll that sees
 * the flag set, it reads the localized price of the product chosen by whichOne into pricer and
 * then onto moniesMesh. If all six polls fail, the label keeps the text it had. Both paths are the
 * same ladder of nested else blocks.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FindPrice : MonoBehaviour
{
	/// <summary>
	/// Selects the product on both stores: 0, 1, 2 and 3 map to the ids 100coins, 500coins,
	/// 1000coins and specialcoins.
	/// </summary>
	public int whichOne;
	public TextMesh moniesMesh;
	/// <summary>
	/// Holds the looked-up price string. When whichOne is outside 0 to 3, no lookup runs and the
	/// label receives this field's existing value.
	/// </summary>
	public string pricer;
	public virtual IEnumerator Start ()
	{
		// Always true, so each comparison with it is simply a test of the flag on the other side.
		bool yes = true;
		if (ScreenCalibrate.iosMode == yes)
		{
			// The first poll comes only after this wait, so the label is untouched for at least
			// 0.5 s even if the store loaded earlier. WaitForSeconds counts scaled time, so a
			// timeScale of 0 holds every poll.
			yield return new WaitForSeconds(0.5f);
			// The store's product data is read only once this flag is true.
			if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == yes)
			{
				// These four ifs are independent rather than else-if, but whichOne can match at
				// most one of them.
				if (whichOne == 0)
				{
					pricer = IOSInAppPurchaseManager.Instance.GetProductById("100coins").LocalizedPrice;
				}
				if (whichOne == 1)
				{
					pricer = IOSInAppPurchaseManager.Instance.GetProductById("500coins").LocalizedPrice;
				}
				if (whichOne == 2)
				{
					pricer = IOSInAppPurchaseManager.Instance.GetProductById("1000coins").LocalizedPrice;
				}
				if (whichOne == 3)
				{
					pricer = IOSInAppPurchaseManager.Instance.GetProductById("specialcoins").LocalizedPrice;
				}
				// Only this first iOS success logs the price; the retry branches set the label
				// without printing.
				print(pricer);
				// The label is written even when no whichOne case matched, using pricer's earlier
				// value.
				moniesMesh.text = pricer;
			}
			else
			{
				// Each failed poll logs a message numbered by the failures so far, from 1 to 5,
				// and then waits another 0.5 s.
				print("Aww shucks 1");
				yield return new WaitForSeconds(0.5f);
				// This second poll runs about 1.0 s after Start, and the lookup block under it is
				// the same as the first one.
				if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == yes)
				{
					if (whichOne == 0)
					{
						pricer = IOSInAppPurchaseManager.Instance.GetProductById("100coins").LocalizedPrice;
					}
					if (whichOne == 1)
					{
						pricer = IOSInAppPurchaseManager.Instance.GetProductById("500coins").LocalizedPrice;
					}
					if (whichOne == 2)
					{
						pricer = IOSInAppPurchaseManager.Instance.GetProductById("1000coins").LocalizedPrice;
					}
					if (whichOne == 3)
					{
						pricer = IOSInAppPurchaseManager.Instance.GetProductById("specialcoins").LocalizedPrice;
					}
					moniesMesh.text = pricer;
				}
				else
				{
					print("Aww shucks 2");
					yield return new WaitForSeconds(0.5f);
					// Third poll, at about 1.5 s.
					if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == yes)
					{
						if (whichOne == 0)
						{
							pricer = IOSInAppPurchaseManager.Instance.GetProductById("100coins").LocalizedPrice;
						}
						if (whichOne == 1)
						{
							pricer = IOSInAppPurchaseManager.Instance.GetProductById("500coins").LocalizedPrice;
						}
						if (whichOne == 2)
						{
							pricer = IOSInAppPurchaseManager.Instance.GetProductById("1000coins").LocalizedPrice;
						}
						if (whichOne == 3)
						{
							pricer = IOSInAppPurchaseManager.Instance.GetProductById("specialcoins").LocalizedPrice;
						}
						moniesMesh.text = pricer;
					}
					else
					{
						print("Aww shucks 3");
						yield return new WaitForSeconds(0.5f);
						// Fourth poll, at about 2.0 s.
						if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == yes)
						{
							if (whichOne == 0)
							{
								pricer = IOSInAppPurchaseManager.Instance.GetProductById("100coins").LocalizedPrice;
							}
							if (whichOne == 1)
							{
								pricer = IOSInAppPurchaseManager.Instance.GetProductById("500coins").LocalizedPrice;
							}
							if (whichOne == 2)
							{
								pricer = IOSInAppPurchaseManager.Instance.GetProductById("1000coins").LocalizedPrice;
							}
							if (whichOne == 3)
							{
								pricer = IOSInAppPurchaseManager.Instance.GetProductById("specialcoins").LocalizedPrice;
							}
							moniesMesh.text = pricer;
						}
						else
						{
							print("Aww shucks 4");
							yield return new WaitForSeconds(0.5f);
							// Fifth poll, at about 2.5 s.
							if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == yes)
							{
								if (whichOne == 0)
								{
									pricer = IOSInAppPurchaseManager.Instance.GetProductById("100coins").LocalizedPrice;
								}
								if (whichOne == 1)
								{
									pricer = IOSInAppPurchaseManager.Instance.GetProductById("500coins").LocalizedPrice;
								}
								if (whichOne == 2)
								{
									pricer = IOSInAppPurchaseManager.Instance.GetProductById("1000coins").LocalizedPrice;
								}
								if (whichOne == 3)
								{
									pricer = IOSInAppPurchaseManager.Instance.GetProductById("specialcoins").LocalizedPrice;
								}
								moniesMesh.text = pricer;
							}
							else
							{
								// After this fifth failure comes the last wait and a poll at about
								// 3.0 s. That level has no else branch, so a sixth failure ends
								// the coroutine silently and leaves the label unchanged.
								print("Aww shucks 5");
								yield return new WaitForSeconds(0.5f);
								if (IOSInAppPurchaseManager.Instance.IsStoreLoaded == yes)
								{
									if (whichOne == 0)
									{
										pricer = IOSInAppPurchaseManager.Instance.GetProductById("100coins").LocalizedPrice;
									}
									if (whichOne == 1)
									{
										pricer = IOSInAppPurchaseManager.Instance.GetProductById("500coins").LocalizedPrice;
									}
									if (whichOne == 2)
									{
										pricer = IOSInAppPurchaseManager.Instance.GetProductById("1000coins").LocalizedPrice;
									}
									if (whichOne == 3)
									{
										pricer = IOSInAppPurchaseManager.Instance.GetProductById("specialcoins").LocalizedPrice;
									}
									moniesMesh.text = pricer;
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// This path is taken whenever iosMode is false and follows the same schedule of six
			// polls 0.5 s apart, this time checking the static _IsInventoryLoadeded flag.
			yield return new WaitForSeconds(0.5f);
			if (AndroidInAppPurchaseManager._IsInventoryLoadeded == yes)
			{
				if (whichOne == 0)
				{
					// Android prices come from the price field of each product's details in the
					// inventory held by the manager's instance.
					pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("100coins").price;
				}
				if (whichOne == 1)
				{
					pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("500coins").price;
				}
				if (whichOne == 2)
				{
					pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("1000coins").price;
				}
				if (whichOne == 3)
				{
					pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("specialcoins").price;
				}
				moniesMesh.text = pricer;
			}
			else
			{
				// The failure messages reuse the same numbers 1 to 5 as the iOS path, so the log
				// alone does not show which store was polled.
				print("Aww shucks 1");
				yield return new WaitForSeconds(0.5f);
				if (AndroidInAppPurchaseManager._IsInventoryLoadeded == yes)
				{
					if (whichOne == 0)
					{
						pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("100coins").price;
					}
					if (whichOne == 1)
					{
						pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("500coins").price;
					}
					if (whichOne == 2)
					{
						pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("1000coins").price;
					}
					if (whichOne == 3)
					{
						pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("specialcoins").price;
					}
					moniesMesh.text = pricer;
				}
				else
				{
					print("Aww shucks 2");
					// Each nested level adds 0.5 s, so this third poll comes at about 1.5 s and
					// the sixth at about 3.0 s.
					yield return new WaitForSeconds(0.5f);
					if (AndroidInAppPurchaseManager._IsInventoryLoadeded == yes)
					{
						if (whichOne == 0)
						{
							pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("100coins").price;
						}
						if (whichOne == 1)
						{
							pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("500coins").price;
						}
						if (whichOne == 2)
						{
							pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("1000coins").price;
						}
						if (whichOne == 3)
						{
							pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("specialcoins").price;
						}
						moniesMesh.text = pricer;
					}
					else
					{
						print("Aww shucks 3");
						yield return new WaitForSeconds(0.5f);
						if (AndroidInAppPurchaseManager._IsInventoryLoadeded == yes)
						{
							if (whichOne == 0)
							{
								pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("100coins").price;
							}
							if (whichOne == 1)
							{
								pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("500coins").price;
							}
							if (whichOne == 2)
							{
								pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("1000coins").price;
							}
							if (whichOne == 3)
							{
								pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("specialcoins").price;
							}
							moniesMesh.text = pricer;
						}
						else
						{
							print("Aww shucks 4");
							yield return new WaitForSeconds(0.5f);
							if (AndroidInAppPurchaseManager._IsInventoryLoadeded == yes)
							{
								if (whichOne == 0)
								{
									pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("100coins").price;
								}
								if (whichOne == 1)
								{
									pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("500coins").price;
								}
								if (whichOne == 2)
								{
									pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("1000coins").price;
								}
								if (whichOne == 3)
								{
									pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("specialcoins").price;
								}
								moniesMesh.text = pricer;
							}
							else
							{
								print("Aww shucks 5");
								// This is the last wait; if the inventory is still not loaded at
								// about 3.0 s, no further poll is scheduled.
								yield return new WaitForSeconds(0.5f);
								if (AndroidInAppPurchaseManager._IsInventoryLoadeded == yes)
								{
									if (whichOne == 0)
									{
										pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("100coins").price;
									}
									if (whichOne == 1)
									{
										pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("500coins").price;
									}
									if (whichOne == 2)
									{
										pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("1000coins").price;
									}
									if (whichOne == 3)
									{
										pricer = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("specialcoins").price;
									}
									// A successful poll is the last step in its branch, so no
									// later poll overwrites the label.
									moniesMesh.text = pricer;
								}
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void Main ()
	{
	}
}
