// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), which no registry serves. A plain ad
// stand-in: nothing is fetched or shown; a load succeeds and reports back on a later frame, Show and
// Hide print a log line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }

	public class BannerView
	{
		string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { }
		public void Show() { Debug.Log("AdMob banner shown: " + adUnitId); }
		public void Hide() { Debug.Log("AdMob banner hidden: " + adUnitId); }
	}

	public class InterstitialAd
	{
		string adUnitId;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request)
		{
			Engine.LenLich(null, null, 0, () => { if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty); });
		}
		public void Show() { Debug.Log("AdMob interstitial shown: " + adUnitId); }
	}
}
