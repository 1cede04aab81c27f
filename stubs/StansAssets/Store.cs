// Stand-ins for Stan's Assets' store plugins (IOS Native StoreKit, Android Native billing). No store is reached and
// nothing is paid: a purchase fails unless a test's own call approves it first. Products are the ids the game
// registers; their prices, and which of them are used up when bought (consumables), come from the small catalogue
// below. Restore hands back only what was bought and is kept (not the consumables).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Neither plugin has this table, because there prices and product kinds come from the store
/// listing. Here an id missing from it, such as a character, gets CharacterPrice and is never
/// consumable.
/// </summary>
public static class StoreCatalogue
{
	static readonly Dictionary<string, string> prices = new Dictionary<string, string>
	{
		{ "100coins", "$0.99" }, { "500coins", "$2.99" }, { "1000coins", "$4.99" }, { "specialcoins", "$1.99" },
	};
	public const string CharacterPrice = "$0.99";
	public static string Price(string id) { return prices.TryGetValue(id, out string p) ? p : CharacterPrice; }
	// The coin packs are used up when bought; the characters are kept.
	public static bool Consumable(string id) { return prices.ContainsKey(id); }
}

public enum InAppPurchaseState { Purchased, Restored, Deferred, Failed }

public class ISN_Error
{
	public int Code;
	public string Description;
}

public class ISN_Result
{
	public bool IsSucceeded;
	public ISN_Error Error;
	public ISN_Result(bool succeeded) { IsSucceeded = succeeded; }
}

public class IOSStoreKitResult : ISN_Result
{
	public string ProductIdentifier;
	public InAppPurchaseState State;
	public IOSStoreKitResult(string product, InAppPurchaseState state) : base(state != InAppPurchaseState.Failed)
	{
		ProductIdentifier = product;
		State = state;
		if (state == InAppPurchaseState.Failed) Error = new ISN_Error { Code = 2, Description = "Payment not approved" };
	}
}

public class IOSStoreKitRestoreResult : ISN_Result
{
	public IOSStoreKitRestoreResult(bool succeeded) : base(succeeded) { }
}

public class IOSStoreKitVerificationResponse
{
	public int status;
	public string productIdentifier;
	public string originalJSON;
}

public class IOSProductTemplate
{
	public string Id;
	public string LocalizedPrice;
	public bool IsAvaliable = true;
}

public class IOSInAppPurchaseManager : ISN_Singleton<IOSInAppPurchaseManager>
{
	public static event Action<ISN_Result> OnStoreKitInitComplete;
	public static event Action<IOSStoreKitResult> OnTransactionComplete;
	public static event Action<IOSStoreKitRestoreResult> OnRestoreComplete;
	public static event Action<IOSStoreKitVerificationResponse> OnVerificationComplete;
	static IOSInAppPurchaseManager()
	{
		Engine.resets.Add(() => OnStoreKitInitComplete = null);
		Engine.resets.Add(() => OnTransactionComplete = null);
		Engine.resets.Add(() => OnRestoreComplete = null);
		Engine.resets.Add(() => OnVerificationComplete = null);
	}

	readonly List<string> ids = new List<string>();
	readonly List<string> bought = new List<string>();
	public List<IOSProductTemplate> Products = new List<IOSProductTemplate>();
	public bool IsStoreLoaded { get; private set; }
	bool approved;
	string lastPurchase;

	// A test's own call: the next purchase is paid.
	public void ApproveNextPurchase() { approved = true; }

	public void AddProductId(string id) { if (!ids.Contains(id)) ids.Add(id); }
	/// <summary>
	/// Every registered id becomes an available product at once, priced from the catalogue. The
	/// library fetches them from the App Store first.
	/// </summary>
	public void LoadStore()
	{
		Products = ids.ConvertAll(id => new IOSProductTemplate { Id = id, LocalizedPrice = StoreCatalogue.Price(id) });
		IsStoreLoaded = true;
		if (OnStoreKitInitComplete != null) OnStoreKitInitComplete(new ISN_Result(true));
	}
	public IOSProductTemplate GetProductById(string id) { return Products.Find(p => p.Id == id); }

	public void BuyProduct(string id)
	{
		bool paid = approved && ids.Contains(id);
		approved = false;
		if (paid) { bought.Add(id); lastPurchase = id; }
		if (OnTransactionComplete != null) OnTransactionComplete(new IOSStoreKitResult(id, paid ? InAppPurchaseState.Purchased : InAppPurchaseState.Failed));
	}
	/// <summary>
	/// The url is ignored and no receipt goes anywhere, whereas the library sends the receipt there
	/// for verification. The status only tells whether any purchase has been paid here.
	/// </summary>
	public void VerifyLastPurchase(string url)
	{
		var response = new IOSStoreKitVerificationResponse { status = lastPurchase == null ? 21002 : 0, productIdentifier = lastPurchase };
		response.originalJSON = "{\"status\":" + response.status + "}";
		if (OnVerificationComplete != null) OnVerificationComplete(response);
	}
	public void RestorePurchases()
	{
		foreach (var id in bought.FindAll(id => !StoreCatalogue.Consumable(id)))
			if (OnTransactionComplete != null) OnTransactionComplete(new IOSStoreKitResult(id, InAppPurchaseState.Restored));
		if (OnRestoreComplete != null) OnRestoreComplete(new IOSStoreKitRestoreResult(true));
	}
}

public class GoogleProductTemplate
{
	public string SKU;
	public string price;
}

public class GooglePurchaseTemplate
{
	public string SKU;
}

public class BillingResult
{
	public int response;
	public string message;
	public GooglePurchaseTemplate purchase;
	public bool isSuccess { get { return response == 0; } }
	public BillingResult(int response, string message, string SKU)
	{
		this.response = response;
		this.message = message;
		if (SKU != null) purchase = new GooglePurchaseTemplate { SKU = SKU };
	}
}

public class AndroidInventory
{
	internal readonly List<GoogleProductTemplate> products = new List<GoogleProductTemplate>();
	internal readonly List<string> purchases = new List<string>();
	public GoogleProductTemplate GetProductDetails(string sku) { return products.Find(p => p.SKU == sku); }
}

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
	public static event Action<BillingResult> ActionBillingSetupFinished;
	public static event Action<BillingResult> ActionProductPurchased;
	public static event Action<BillingResult> ActionProductConsumed;
	public static bool _IsInventoryLoadeded;
	static AndroidInAppPurchaseManager()
	{
		Engine.resets.Add(() => ActionBillingSetupFinished = null);
		Engine.resets.Add(() => ActionProductPurchased = null);
		Engine.resets.Add(() => ActionProductConsumed = null);
		Engine.resets.Add(() => _IsInventoryLoadeded = false);
	}

	// Google Play's billing response codes.
	const int OK = 0, USER_CANCELED = 1, ITEM_UNAVAILABLE = 4, ITEM_ALREADY_OWNED = 7, ITEM_NOT_OWNED = 8;

	public AndroidInventory inventory = new AndroidInventory();
	readonly List<string> skus = new List<string>();
	bool approved;

	// A test's own call: the next purchase is paid.
	public void ApproveNextPurchase() { approved = true; }

	public void addProduct(string SKU) { if (!skus.Contains(SKU)) skus.Add(SKU); }
	/// <summary>
	/// Setup succeeds at once and cannot fail; no connection to Google Play's billing service is
	/// made.
	/// </summary>
	public void loadStore()
	{
		if (ActionBillingSetupFinished != null) ActionBillingSetupFinished(new BillingResult(OK, "Setup successful.", null));
	}
	public void retrieveProducDetails()
	{
		inventory.products.Clear();
		foreach (var sku in skus) inventory.products.Add(new GoogleProductTemplate { SKU = sku, price = StoreCatalogue.Price(sku) });
		_IsInventoryLoadeded = true;
	}

	// Unpaid unless approved; an item bought and not yet consumed is owned and cannot be bought again.
	public void purchase(string SKU)
	{
		int response = inventory.GetProductDetails(SKU) == null ? ITEM_UNAVAILABLE
			: inventory.purchases.Contains(SKU) ? ITEM_ALREADY_OWNED
			: approved ? OK : USER_CANCELED;
		approved = false;
		if (response == OK) inventory.purchases.Add(SKU);
		string message = response == OK ? "Success" : response == USER_CANCELED ? "Payment not approved" : response == ITEM_ALREADY_OWNED ? "Item already owned" : "Item unavailable";
		if (ActionProductPurchased != null) ActionProductPurchased(new BillingResult(response, message, SKU));
	}
	public void consume(string SKU)
	{
		bool owned = inventory.purchases.Remove(SKU);
		if (ActionProductConsumed != null) ActionProductConsumed(new BillingResult(owned ? OK : ITEM_NOT_OWNED, owned ? "Success" : "Item not owned", SKU));
	}
}
