/*
 * Holds static string flags, each starting empty, that other code reads and sets.
 */
using UnityEngine;

public class AdmobInfo{

	public static string IsAdInterstitial=string.Empty;
	public static string IsHandleAdLoaded=string.Empty;
	
	public static string IsVideoLoaded=string.Empty;
	public static string IsVideoShowed=string.Empty;
	
	public static string BannerCmd=string.Empty;



}
