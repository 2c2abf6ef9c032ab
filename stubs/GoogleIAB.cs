// Stand-in for the Google Play billing plugin (GoogleIAB). It records and prints each purchase
// request and answers that the product was not paid for; nothing here can make a purchase paid.
using System.Collections.Generic;
using UnityEngine;

public static class GoogleIAB
{
	/// <summary>The products asked for, oldest first.</summary>
	public static readonly List<string> requests = new List<string>();

	public static void purchaseProduct(string sku)
	{
		requests.Add(sku);
		Debug.Log("GoogleIAB: purchase requested: " + sku);
		Debug.Log("GoogleIAB: " + sku + " not paid");
	}
}
