namespace AudienceNetwork
{
	// Delegates for events triggered by an interstitial ad.
	public delegate void FBInterstitialAdBridgeCallback();
	public delegate void FBInterstitialAdBridgeErrorCallback(string error);
	/// <summary>
	/// The internal forms add a uniqueId parameter to tell ad instances apart.
	/// </summary>
	internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);
	internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
}
