// Stand-in for the Unity engine's Debug and PlayerPrefs: the log goes to the console, the prefs stay in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Debug {
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> prefs = new Dictionary<string, string>();

		public static string GetString(string key)
		{
			string value;
			return prefs.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}
	}
}
