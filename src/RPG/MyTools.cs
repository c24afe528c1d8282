/*
 * Converts Unix-epoch seconds to a local-time string in a format the caller supplies, and stores
 * long values in PlayerPrefs as decimal strings.
 */
using UnityEngine;
using System;

public class MyTools : MonoBehaviour {

	public static UnityADS MyUnityADS = null;
	
	public static String ChangeTimeData(long _RecTime,string _mode)
	{
		DateTime date = new DateTime(1970, 1, 1,0,0,0, DateTimeKind.Utc);
		date = date.AddSeconds(_RecTime);
		return date.ToLocalTime().ToString(_mode);
	}
	
	// playerprefs 
	public static long GetLong(string key)
	{
		return Convert.ToInt64( PlayerPrefs.GetString(key));
	}
	
	public static void SetLong(string key,long value)
	{
		PlayerPrefs.SetString(key,string.Empty+value);
	}
	

}
