// Stand-in for the Unity Ads service (namespace UnityEngine.Advertisements); not its code. No ad
// network is reached: once initialised every placement is ready, and a shown ad is recorded in
// Host.Events and finishes at once.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Finished }

	public class ShowOptions {
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		// Settable by a test or the host, as a device without ads would report.
		public static bool isSupported = true;
		public static bool allowPrecache;
		internal static bool initialized;

		public static void Initialize (string gameId, bool testMode) { initialized = true; }

		public static bool IsReady (string placementId) => initialized;

		public static void Show (string placementId, ShowOptions options) {
			Host.Events.Add ("ad: " + placementId);
			options.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
