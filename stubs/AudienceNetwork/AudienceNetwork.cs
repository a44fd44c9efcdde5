// Stand-in for the Audience Network plug-in (AudienceNetwork), which no registry serves. A plain ad
// stand-in: nothing is fetched or shown; a load succeeds and reports back on a later frame, Show prints
// a log line.
using System;
using UnityEngine;

namespace AudienceNetwork
{
	public class InterstitialAd : IDisposable
	{
		string placementId;
		public FBInterstitialAdBridgeCallback InterstitialAdDidLoad;
		public FBInterstitialAdBridgeErrorCallback InterstitialAdDidFailWithError;
		public FBInterstitialAdBridgeCallback InterstitialAdWillLogImpression;
		public FBInterstitialAdBridgeCallback InterstitialAdDidClick;

		public InterstitialAd(string placementId) { this.placementId = placementId; }
		public void Register(GameObject gameObject) { }
		public void LoadAd()
		{
			Engine.LenLich(null, null, 0, () => { if (InterstitialAdDidLoad != null) InterstitialAdDidLoad(); });
		}
		public void Show()
		{
			Debug.Log("Audience Network interstitial shown: " + placementId);
			if (InterstitialAdWillLogImpression != null) InterstitialAdWillLogImpression();
		}
		public void Dispose() { }
	}

	public class AdView : IDisposable
	{
		string placementId;
		bool daHuy;
		public FBAdViewBridgeCallback AdViewDidLoad;
		public FBAdViewBridgeErrorCallback AdViewDidFailWithError;
		public FBAdViewBridgeCallback AdViewWillLogImpression;
		public FBAdViewBridgeCallback AdViewDidClick;

		public AdView(string placementId, AdSize size) { this.placementId = placementId; }
		public void Register(GameObject gameObject) { }
		public void LoadAd()
		{
			Engine.LenLich(null, null, 0, () => { if (AdViewDidLoad != null && !daHuy) AdViewDidLoad(); });
		}
		public void Show(double y) { Debug.Log("Audience Network banner shown: " + placementId); }
		public void Dispose() { daHuy = true; }

		public static implicit operator bool(AdView adView) { return adView != null && !adView.daHuy; }
	}
}
