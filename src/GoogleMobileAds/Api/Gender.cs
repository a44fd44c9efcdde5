namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Specifies a user gender for ad targeting on a <see cref="AdRequest.Builder"> object.</see>
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Unknown comes first, so it is the enum's default value.
		/// </summary>
		Unknown,
		Male,
		Female
	}
}
