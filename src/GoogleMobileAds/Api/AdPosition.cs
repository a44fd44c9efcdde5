namespace GoogleMobileAds.Api
{
	// Specifies the position of a banner ad.
	public enum AdPosition
	{
		/// <summary>
		/// RequestBanner uses only Top or Bottom from these anchors.
		/// </summary>
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}
}
