/*
 * Buys the remove-ads product through Store, with itself as the listener. A reported purchase
 * turns ads off in the shared game data and saves it, while a failure is only logged.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener {
	public static string kProductIDRemoveAds = "remove_ads";

	public void BuyRemoveAds (){
		Store.Purchase (kProductIDRemoveAds, this);
	}

	public void OnPurchased (string productId){
		GameData.getSharedGamedata ().isAdmobEnable = false;
		SaveLoad.SaveGame ();
	}

	public void OnPurchaseFailed (string productId, string reason){
		Debug.Log ("Purchase of " + productId + " failed: " + reason);
	}
}
