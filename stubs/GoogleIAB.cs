// Stand-in for the Prime31 Google billing plugin (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils): own code written from the game's calls. No store is reached: it
// answers unpaid, so a purchase raises purchaseFailedEvent. Only a test's own call to
// markPaidForTest makes a product paid; its purchase then raises purchaseSucceededEvent. Answers
// come on the next frame, as the store's do.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GoogleIAB
{
	static readonly HashSet<string> paid = new HashSet<string>();

	public static void init(string publicKey) { Debug.Log("billing stand-in: init"); }

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Debug.Log("billing stand-in: purchase " + sku);
		new GameObject("GoogleIABManager").AddComponent<GoogleIABManager>().answer = paid.Contains(sku) ? sku : null;
	}

	/// <summary>For tests alone: the product counts as paid from now on.</summary>
	public static void markPaidForTest(string sku) { paid.Add(sku); }

	/// <summary>For tests alone: every product is unpaid again.</summary>
	public static void clearPaidForTest() { paid.Clear(); }
}

public class GoogleIABManager : MonoBehaviour
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal string answer;

	void Update()
	{
		if (answer != null)
		{
			if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = answer });
		}
		else if (purchaseFailedEvent != null) purchaseFailedEvent("billing stand-in: not paid", 1);
		Destroy(gameObject);
	}
}

public class GooglePurchase
{
	public string productId { get; set; }
}

public class GoogleSkuInfo
{
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj) { Debug.Log(obj); }
	}
}
