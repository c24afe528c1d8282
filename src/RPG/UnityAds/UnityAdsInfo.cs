/*
 * Static status strings: Ads_Flow starts as "nothing" and AddPoint starts empty.
 */
using UnityEngine;

public class UnityAdsInfo {


	public static string Ads_Flow="nothing";
	public static string AddPoint=string.Empty;

}
