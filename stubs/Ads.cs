// Stand-ins for the ad SDKs (Google Mobile Ads and the game's AdsScript that drives them): no ad is shown,
// each request is logged, and the types that src/GoogleMobileAds/Common names are empty.
using System;
using UnityEngine;

public class AdsScript {
	public static readonly AdsScript AdsScriptIns = new AdsScript();

	public void _ADInterstitialShow () {
		Debug.Log("Ad asked for: interstitial");
	}

	public void _ADBannerShow () {
		Debug.Log("Ad asked for: banner");
	}

	public void _ADUnityShow () {
		Debug.Log("Ad asked for: Unity video");
	}
}

namespace GoogleMobileAds.Api {

	public class AdRequest {
	}

	public class AdSize {
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}
}
