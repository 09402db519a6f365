// Stand-in for the Android ad networks' set-up plug-in, not rebuilt: nothing is loaded here, only a
// line printed.
public class AdNetworkID_Android {
	public static void LoadAdNetworks () {
		System.Console.WriteLine ("Ad networks loaded");
	}
}
