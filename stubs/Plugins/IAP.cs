// Stand-in for the in-app billing plugin (billing is not rebuilt): stores answer unpaid. Only a test's
// own call to MarkPaid or MarkBought makes a product paid or bought.
using System;
using System.Collections.Generic;

public class IAPProduct
{
	public string productId;
	public string price;
}

public static class IAP
{
	static readonly HashSet<string> paid = new HashSet<string>();
	public static readonly List<IAPProduct> androidPurchasedItems = new List<IAPProduct>();

	public static void init(string key) { }

	/// <summary>One product for each Android id asked for, with no price since no store answers.</summary>
	public static void requestProductData(string[] iosProductIds, string[] androidProductIds, Action<List<IAPProduct>> completion)
	{
		var products = new List<IAPProduct>();
		foreach (string id in androidProductIds) products.Add(new IAPProduct { productId = id, price = string.Empty });
		completion(products);
	}

	/// <summary>Answers false (unpaid) unless a test marked the product paid; a paid answer uses the mark up.</summary>
	public static void purchaseConsumableProduct(string productId, Action<bool> completion)
	{
		completion(paid.Remove(productId));
	}

	/// <summary>For tests only: the next purchase of the product is paid.</summary>
	public static void MarkPaid(string productId) { paid.Add(productId); }
	/// <summary>For tests only: the store lists the product as bought, for restoring.</summary>
	public static void MarkBought(string productId) { androidPurchasedItems.Add(new IAPProduct { productId = productId }); }
	/// <summary>For tests only: nothing paid or bought.</summary>
	public static void Clear() { paid.Clear(); androidPurchasedItems.Clear(); }
}
