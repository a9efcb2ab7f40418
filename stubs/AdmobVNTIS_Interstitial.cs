// Stand-in for the AdMob interstitial plug-in, an ad service: no ad is served here.
// The call prints one line where the interstitial would be.
using UnityEngine;

public static class AdmobVNTIS_Interstitial
{
	public static void _showInterstitialImmediately ()
	{
		Engine.Print ("AdMob interstitial (ad stand-in, nothing shown)");
	}
}
