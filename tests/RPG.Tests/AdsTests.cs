/*
 * Runs the Ads script the way the engine would: Start is sent to the component, and the claim
 * coroutine is stepped to its end on this thread. A PointServer on a free loopback port answers
 * the claims. The shared static fields of UnityAdsInfo carry every outcome, so each test sets them
 * before it acts.
 */
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;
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
		// Changing the flow first means the assertion below can only pass if ShowRewardedAd wrote
		// it.
		UnityAdsInfo.Ads_Flow = "nothing";
		Ads.MyUnityADS.ShowRewardedAd();
		Assert.Equal("ShowAds_OK", UnityAdsInfo.Ads_Flow);
	}

	static void Claim(string url, string id)
	{
		// The claim is made as if an ad had just finished, since UnityAds_Add is only run after
		// ShowAds_OK.
		UnityAdsInfo.Ads_Flow = "ShowAds_OK";
		UnityAdsInfo.AddPoint = string.Empty;
		IEnumerator claim = new UnityADS().UnityAds_Add("1", id, "ck", url);
		while (claim.MoveNext()) {
		}
	}

	[Fact]
	public void ClaimGetsPointsUntilTheDailyLimit()
	{
		// Port 0 makes the system pick a free port, which is then given up, so nothing answers
		// there yet.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();

		Claim(url, "hero");
		Assert.Equal("AddPoint_Er", UnityAdsInfo.Ads_Flow);

		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(url);
		listener.Start();
		Thread server = new Thread(() => PointServer.Serve(listener));
		server.Start();
		try {
			for (int i = 0; i < PointServer.DailyLimit; i++) {
				Claim(url, "hero");
				Assert.Equal("AddPoint_OK", UnityAdsInfo.Ads_Flow);
				Assert.Equal(PointServer.AdPoints + "點!", UnityAdsInfo.AddPoint);
			}
			Claim(url, "hero");
			Assert.Equal("AddPoint_Er01", UnityAdsInfo.Ads_Flow);
			Assert.Equal("每日限領" + PointServer.DailyLimit + "次!", UnityAdsInfo.AddPoint);
			// With an empty id, the server answers code 2.
			Claim(url, "");
			Assert.Equal("AddPoint_Er", UnityAdsInfo.Ads_Flow);
		} finally {
			// Stopping makes GetContext throw inside Serve, which returns so that Join can end.
			listener.Stop();
			server.Join();
		}
	}
}
