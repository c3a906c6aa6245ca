/*
 * Publishes the most recently awakened instance as shareInstance, which holds the purchaser
 * reference.
 */
using UnityEngine;

public class GlobalServices : MonoBehaviour {
	public static GlobalServices shareInstance;
	public Purchaser inAppPurchaser;

	void Awake (){
		shareInstance = this;
	}
}
