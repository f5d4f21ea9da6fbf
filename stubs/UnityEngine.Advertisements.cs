// Stand-in for Unity Ads (UnityEngine.Advertisements), not the ad service: ready once initialised with a game
// id; a shown video prints and ends Finished, unless a test asks for another result.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult {Failed, Skipped, Finished}
	
	public sealed class ShowOptions {
		public Action<ShowResult> resultCallback;
	}
	
	public static class Advertisement {
		public static ShowResult nextResult = ShowResult.Finished;	// only a test sets another
		
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		
		public static void Initialize(string gameId, bool testMode) {
			isInitialized = !string.IsNullOrEmpty(gameId);
		}
		
		public static bool IsReady(string placementId) {
			return isInitialized;
		}
		
		public static void Show(string placementId, ShowOptions options) {
			Console.WriteLine("Unity Ads: " + placementId + " shown, " + nextResult);
			options.resultCallback(nextResult);
		}
	}
}
