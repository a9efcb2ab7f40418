// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service: no ad is served here.
// Show prints one line where the ad would be.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized { get { return false; } }

		public static bool IsReady () { return false; }

		public static void Show () { Engine.Print ("Advertisement.Show (ad stand-in, nothing shown)"); }
	}
}
