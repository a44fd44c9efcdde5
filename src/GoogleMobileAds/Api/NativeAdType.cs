namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Native ad types that can be requested.
	/// </summary>
	public enum NativeAdType
	{
		/// <summary>
		/// Only one member exists. Its value zero is also the enum default.
		/// </summary>
		CustomTemplate = 0
	}
}
