namespace AudienceNetwork
{
	// Delegates for events triggered by a native ad.
	public delegate void FBNativeAdBridgeCallback();
	public delegate void FBNativeAdBridgeErrorCallback(string error);
	internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
	internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
	/// <summary>
	/// Validation reports a single success flag rather than an error string.
	/// </summary>
	public delegate void FBNativeAdHandlerValidationCallback(bool success);
}
