// Stand-in for the Unity Ads service: the placements "video" and "rewardedVideo" are ready and every video plays to its end.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool IsReady(string placementId)
		{
			return placementId == "video" || placementId == "rewardedVideo";
		}

		public static void Show(string placementId, ShowOptions showOptions = null)
		{
			Console.WriteLine("Showing the Unity Ads video \"" + placementId + "\"");
			if (showOptions != null && showOptions.resultCallback != null)
				showOptions.resultCallback(IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
