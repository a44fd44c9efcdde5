namespace GoogleMobileAds.Api
{
	#region consume

	/// <summary>
	/// Detects in-app purchases made and sends an ICustomInAppPurchase when it is created. Send the
	/// in-app purchase event to the SDK by calling
	/// inAppPurchaseResult.InAppPurchaseCreated(aPurchaseOnSKU1).
	/// </summary>
	public interface ICustomInAppPurchaseProcessor
	{
		/// <summary>
		/// Processes the in-app purchase.
		/// </summary>
		/// <param name="purchase">In app purchase.</param>
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}

	#endregion
}
