namespace GoogleMobileAds.Api
{
	#region consume

	/// <summary>
	/// An in-app purchase created by the custom processor.
	///
	/// If the intent of the original inAppPurchaseAd was relevant to the in-app
	/// purchase and the user converts, your code should call RecordResolution with
	/// Success, causing the Mobile Ads SDK to record a successful conversion.
	/// </summary>
	public interface ICustomInAppPurchase
	{
		/// <summary>
		/// This method will record that the in-app purchase successfully resolved.
		/// </summary>
		/// <param name="resolution">
		/// Indicates whether the in-app purchase was successful.
		/// </param>
		void RecordResolution(PurchaseResolutionType resolution);

		/// <summary>
		/// Gets the product ID of the in-app purchase.
		/// </summary>
		/// <value>The product identifier.</value>
		string ProductId { get; }
	}

	#endregion
}
