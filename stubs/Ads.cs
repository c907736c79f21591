// Stand-ins for the ad SDKs (AppLovin, RevMob, Chartboost): they show no ad and log what would happen.
using System.Collections.Generic;
using UnityEngine;

public static class AppLovin {
	public static void SetSdkKey(string sdkKey) => Debug.Log("AppLovin: SDK key set to " + sdkKey);
	public static void InitializeSdk() => Debug.Log("AppLovin: SDK initialized");
	public static void PreloadInterstitial() => Debug.Log("AppLovin: interstitial preloaded");
	public static void ShowInterstitial() => Debug.Log("AppLovin: interstitial shown");
}

public class RevMob {
	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName) {
		Debug.Log("RevMob: started for " + gameObjectName);
		return new RevMob();
	}

	public RevMobFullscreen CreateFullscreen() => new RevMobFullscreen();
}

public class RevMobFullscreen {
	public void Show() => Debug.Log("RevMob: fullscreen shown");
}

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name) => this.name = name;

		public override string ToString() => name;
	}

	public static class Chartboost {
		public static void showInterstitial(CBLocation location) => Debug.Log("Chartboost: interstitial shown at " + location);
	}
}
