// Stand-in for the AdMob ad plug-in, not rebuilt: no ad is shown here, only a line printed.
public class AdMob {
	public static void showInterstitial () {
		System.Console.WriteLine ("AdMob: interstitial ad shown");
	}
}
