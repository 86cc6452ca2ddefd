// Stand-in for the ad plug-in (AdMobCustom, AdsManager) and the share plug-in (SocialNetworks):
// each call prints what it was asked and does nothing more.
using System;

public class AdMobCustom {
	public static AdMobCustom instance = new AdMobCustom ();
	public void HideInterstitial () { Console.WriteLine ("interstitial hidden"); }
}

public class AdsManager {
	public static AdsManager SharedObject () { return new AdsManager (); }
	public void HideBanner () { Console.WriteLine ("banner hidden"); }
}

public class SocialNetworks {
	public static void ShareURL (string title, string url) { Console.WriteLine ("share " + title + " " + url); }
}
