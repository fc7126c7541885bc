// Stand-in for Unity Ads: no ad is fetched; ready once initialized.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static string gameId;
		public static int shownCount;

		public static void Initialize(string gameId, bool testMode) => Advertisement.gameId = gameId;

		public static bool isReady() => gameId != null;

		public static void Show() => System.Console.WriteLine("Ad shown: " + ++shownCount);
	}
}
