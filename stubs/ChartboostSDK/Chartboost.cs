// Stand-in for the Chartboost ad service: it shows no ad, it only logs where an interstitial was asked for.
using System;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation HomeScreen = new CBLocation ("Home Screen");
		readonly string name;
		CBLocation (string name) { this.name = name; }
		public override string ToString () { return name; }
	}

	public static class Chartboost {
		public static void showInterstitial (CBLocation location) {
			Console.WriteLine ("Chartboost stand-in: interstitial asked for at " + location);
		}
	}
}
