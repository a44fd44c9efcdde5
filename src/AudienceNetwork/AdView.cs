namespace AudienceNetwork
{
    /**
     * The size of the Ad that will be displayed.
     */
    public enum AdSize {
        /// <summary>
        /// Sizes are named by height. SanhCho requests BANNER_HEIGHT_50.
        /// </summary>
        BANNER_HEIGHT_50,
        BANNER_HEIGHT_90,
        RECTANGLE_HEIGHT_250
    }

	/**
	 * This delegate type represents a method that will be called on an ad view event.
	 */
	public delegate void FBAdViewBridgeCallback();
	public delegate void FBAdViewBridgeErrorCallback(string error);
	/// <summary>
	/// The internal variants add a uniqueId parameter to each event.
	/// </summary>
	internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);
	internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);
}
