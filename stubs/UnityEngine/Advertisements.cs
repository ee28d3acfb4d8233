// Stand-in for the Unity Ads service (UnityEngine.Advertisements). There is no ad service here:
// no ad is ever ready, unless a test's own call to ReadyTestAd puts one there.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static ShowResult? testAd;

		public static bool isShowing
		{
			get { return false; }
		}

		public static void Initialize(string gameId, bool testMode)
		{
			Debug.Log("Advertisement.Initialize " + gameId);
		}

		public static bool IsReady(string placementId)
		{
			return testAd.HasValue;
		}

		/// <summary>Reports the outcome through the callback; with no ad ready, Failed.</summary>
		public static void Show(string placementId, ShowOptions options)
		{
			ShowResult result = testAd ?? ShowResult.Failed;
			testAd = null;
			options.resultCallback?.Invoke(result);
		}

		/// <summary>For tests only: one ad is ready, and showing it ends with this outcome.</summary>
		public static void ReadyTestAd(ShowResult outcome)
		{
			testAd = outcome;
		}
	}
}
