using UnityEngine;
using Xunit;

public class AdsTests {

	[Fact]
	public void StartPutsUnityAdsOnTheGameObject()
	{
		GameObject adsObject = new GameObject();
		adsObject.AddComponent<Ads>();
		adsObject.SendMessage("Start");

		Assert.Same(adsObject, Ads.MyUnityADS.gameObject);
		Assert.Same(Ads.MyUnityADS, MyTools.MyUnityADS);
		UnityAdsInfo.Ads_Flow = "nothing";
		Ads.MyUnityADS.ShowRewardedAd();
		Assert.Equal("ShowAds_OK", UnityAdsInfo.Ads_Flow);
	}
}
