/*
 * Wraps the Unity Ads placements "video" and "rewardedVideo" and reports results through the
 * static UnityAdsInfo.Ads_Flow string instead of return values. A finished rewarded ad sets it to
 * ShowAds_OK. The UnityAds_Add coroutine then posts a form and sets Ads_Flow from the reply's
 * status field.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class UnityADS : MonoBehaviour {

	public bool IsReady()
	{
		return Advertisement.IsReady ("rewardedVideo");
	}

	public bool IsReadyShow()
	{
		return Advertisement.IsReady ("video");
	}

	public void ShowAd()
	{
		if (Advertisement.IsReady ("video")) {
			Advertisement.Show ("video");
		}
	}

	public void ShowRewardedAd()
	{
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options); 
		}
	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			UnityAdsInfo.Ads_Flow="ShowAds_OK";
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}

	public IEnumerator UnityAds_Add(string _sn,string _id,string _ck,string _url)
	{
		WWWForm webform = new WWWForm();
		webform.AddField ("sn",_sn);
		webform.AddField ("id",_id);
		webform.AddField ("ck",_ck);
		using (var WebProc = new WWW(_url,webform))  {
			yield return WebProc;
			if(WebProc.error != null)
			{
				UnityAdsInfo.Ads_Flow="AddPoint_Er";
			}else{
				// The reply is split on '|': field 3 holds the status code 1, 2 or 3, and field 4
				// holds the value shown to the player; any other code leaves Ads_Flow unchanged.
				string[] Cut = WebProc.text.Split('|');
				if(Cut[3]=="1")
				{
					UnityAdsInfo.Ads_Flow="AddPoint_OK";
					UnityAdsInfo.AddPoint=Cut[4]+"點!";
				}
				if(Cut[3]=="2"){
					UnityAdsInfo.Ads_Flow="AddPoint_Er";
				}
				if(Cut[3]=="3")
				{
					UnityAdsInfo.Ads_Flow="AddPoint_Er01";
					UnityAdsInfo.AddPoint="每日限領"+Cut[4]+"次!";
				}
			}
		}
	}
		
	
}
