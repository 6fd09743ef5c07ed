// Stand-in for the Google Play billing plug-in (GoogleIAB, P31's GooglePurchase and its
// purchase-succeeded event): no store is reached. It answers unpaid and says so; only a test's own
// call, setting answerPaid, makes it answer paid, and then it raises the event for that sku.
using System;
using P31;
using P31.ResponseModels;

public static class GoogleIAB
{
	public static bool answerPaid; // stand-in only: for a test's own call

	public static void purchaseProduct(string sku)
	{
		if (!answerPaid)
		{
			Console.WriteLine("Billing stand-in: " + sku + " not paid, nothing bought");
			return;
		}
		Console.WriteLine("Billing stand-in: " + sku + " paid");
		GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
	}
}

namespace P31
{
	public static class GoogleIABManager
	{
		public static Action<GooglePurchase> purchaseSucceededEvent;
	}
}

namespace P31.ResponseModels
{
	public class GooglePurchase
	{
		public string productId;
	}
}
