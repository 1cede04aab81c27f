// Stand-ins for Stan's Assets' store plugins (IOS Native StoreKit, Android Native billing). No store is reached and
// nothing is paid: a purchase fails unless a test's own call approves it first. Products are the ids the game
// registers; their prices come from the small catalogue below. Restore hands back only what was bought.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class StoreCatalogue
{
	static readonly Dictionary<string, string> prices = new Dictionary<string, string>
	{
		{ "100coins", "$0.99" }, { "500coins", "$2.99" }, { "1000coins", "$4.99" }, { "specialcoins", "$1.99" },
	};
	public const string CharacterPrice = "$0.99";
	public static string Price(string id) { return prices.TryGetValue(id, out string p) ? p : CharacterPrice; }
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
	public void VerifyLastPurchase(string url)
	{
		var response = new IOSStoreKitVerificationResponse { status = lastPurchase == null ? 21002 : 0, productIdentifier = lastPurchase };
		response.originalJSON = "{\"status\":" + response.status + "}";
		if (OnVerificationComplete != null) OnVerificationComplete(response);
	}
	public void RestorePurchases()
	{
		foreach (var id in bought.ToArray())
			if (OnTransactionComplete != null) OnTransactionComplete(new IOSStoreKitResult(id, InAppPurchaseState.Restored));
		if (OnRestoreComplete != null) OnRestoreComplete(new IOSStoreKitRestoreResult(true));
	}
}

public class GoogleProductTemplate
{
	public string SKU;
	public string price;
}

public class AndroidInventory
{
	internal readonly List<GoogleProductTemplate> products = new List<GoogleProductTemplate>();
	public GoogleProductTemplate GetProductDetails(string sku) { return products.Find(p => p.SKU == sku); }
}

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
	public static bool _IsInventoryLoadeded;
	public AndroidInventory inventory = new AndroidInventory();
}
