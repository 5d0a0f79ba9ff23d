// Stand-in for the Google Mobile Ads plugin and its ad script: the ad service is not rebuilt. A loaded
// interstitial is ready at once, and a shown one closes at once and raises AdCompleted. Each call is logged.
using System;
using UnityEngine;

public class SimpleGoogleAdmobScript : MonoBehaviour {

	public static SimpleGoogleAdmobScript Instance;
	public event AdCompletionEventHandler AdCompleted;
	bool interstitial_ready;

	void Awake () {
		Instance = this;
	}

	public void ShowBanner () {
		Debug.Log("ads: show banner");
	}

	public void HideBanner () {
		Debug.Log("ads: hide banner");
	}

	public void LoadInterstitial () {
		Debug.Log("ads: load interstitial");
		interstitial_ready = true;
	}

	public bool IsInterstitialLoaded () => interstitial_ready;

	public void ShowInterstitial () {
		if (!interstitial_ready) return;
		Debug.Log("ads: show interstitial");
		interstitial_ready = false;
		AdCompleted?.Invoke(this, EventArgs.Empty);
	}
}

namespace GoogleMobileAds.Api {
	// Named only by the ad-client interfaces.
	public class AdRequest { }

	public class AdSize { }
}
