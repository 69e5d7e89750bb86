// Stand-in for the in-app billing service: every product answers unpaid unless a test marked it paid.
using System.Collections.Generic;
using UnityEngine;

public class Billing {

	// Products the store answers as paid; filled only by MarkPaid.
	public static HashSet<string> paidProducts = new HashSet<string>();
	// Every product a purchase was asked for, in order.
	public static List<string> purchaseRequests = new List<string>();

	/// <summary>
	/// For tests only: makes the store answer this product as paid.
	/// </summary>
	public static void MarkPaid(string key) {
		paidProducts.Add(key);
	}

	public static bool Purchase(string key) {
		bool paid = paidProducts.Contains(key);
		purchaseRequests.Add(key);
		Debug.Log("Billing: purchase " + key + (paid ? ": paid" : ": not paid"));
		return paid;
	}

	public static List<string> OwnedProducts() {
		Debug.Log("Billing: restore, owned: " + string.Join(", ", paidProducts));
		return new List<string>(paidProducts);
	}
}
