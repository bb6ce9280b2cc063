// Stands in for the app store's billing: a purchase answers unpaid unless a test sets paid.
using UnityEngine;

public static class Billing {
	public static bool paid;

	public static bool Purchase(int product){
		Debug.Log("Billing: product " + product + (paid ? " paid" : " unpaid"));
		return paid;
	}
}
