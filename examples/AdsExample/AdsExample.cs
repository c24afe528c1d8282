// Does the engine's part for Ads: puts it on a game object, starts it, then shows the ads
// and runs the claim's coroutine as a game script would. Arguments: url sn id ck
using System;
using System.Collections;
using UnityEngine;

public class AdsExample {

	static void Main(string[] args)
	{
		GameObject adsObject = new GameObject();
		adsObject.AddComponent<Ads>();
		adsObject.SendMessage("Start");

		UnityADS ads = Ads.MyUnityADS;
		Console.WriteLine("IsReady: " + ads.IsReady() + ", IsReadyShow: " + ads.IsReadyShow());
		ads.ShowAd();
		ads.ShowRewardedAd();
		Console.WriteLine("Ads_Flow: " + UnityAdsInfo.Ads_Flow);
		if (UnityAdsInfo.Ads_Flow == "ShowAds_OK") {
			// The url comes first on the command line but goes last to UnityAds_Add.
			IEnumerator claim = ads.UnityAds_Add(args[1], args[2], args[3], args[0]);
			// Draining the enumerator stands in for the engine's coroutine loop, and whatever it
			// yields is ignored.
			while (claim.MoveNext()) {
			}
			Console.WriteLine("Ads_Flow: " + UnityAdsInfo.Ads_Flow + ", AddPoint: " + UnityAdsInfo.AddPoint);
		}
	}
}
