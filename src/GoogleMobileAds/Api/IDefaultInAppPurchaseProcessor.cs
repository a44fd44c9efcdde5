namespace GoogleMobileAds.Api
{
	#region consume

	/// <summary>
	/// Detects in-app purchases made by the Mobile Ad SDK and verifies validity.
	/// </summary>
	public interface IDefaultInAppPurchaseProcessor
	{
		/// <summary>
		/// Determines if the purchase is valid by calling the action.
		/// </summary>
		/// <param name="sku">Sku of the in app purchase.</param>
		bool IsValidPurchase(string sku);

		/// <summary>
		/// Processes the completed in-app purchase. This occurs regardless of whether
		/// IsValidPurchase's called the action.
		/// </summary>
		/// <param name="result">Result from the default InAppPurchase processor.</param>
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

		/// <summary>
		/// Exposed alongside IsValidPurchase and ProcessCompletedInAppPurchase, so one object
		/// supplies both the purchase handling and the Android key string.
		/// </summary>
		string AndroidPublicKey { get; }
	}

	#endregion
}
