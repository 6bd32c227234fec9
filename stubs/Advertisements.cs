// A plain stand-in for the ad service: it shows nothing, keeps what the game asked of it and
// fetches no ad: who plays sets ready.
namespace UnityEngine.Advertisements {
	public class ShowOptions {
		public bool pause;
	}

	public static class Advertisement {
		public static bool isInitialized, ready;
		public static string shownZone;
		public static ShowOptions shownOptions;

		public static bool isReady (string zoneId) { return ready; }

		public static void Initialize (string gameId, bool testMode) { isInitialized = true; }

		public static void Show (string zoneId, ShowOptions options) {
			shownZone = zoneId;
			shownOptions = options;
		}
	}
}
