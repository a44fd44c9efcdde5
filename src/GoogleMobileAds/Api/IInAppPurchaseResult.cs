namespace GoogleMobileAds.Api
{
	#region consume

	/// <summary>
	/// An in-app purchase that is reported from the default processor.
	/// </summary>
	public interface IInAppPurchaseResult
	{
		/// <summary>
		/// Gets the product ID of the in-app purchase.
		/// </summary>
		/// <value>The product id.</value>
		string ProductId { get; }

		/// <summary>
		/// Should be called by the iOS client after verifying the product.
		/// </summary>
		void FinishPurchase();
	}

	#endregion
}
