// Stand-in for the ad service: an interstitial is only printed.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public void ShowInterstitial (){
		Console.WriteLine ("interstitial shown");
	}
}
