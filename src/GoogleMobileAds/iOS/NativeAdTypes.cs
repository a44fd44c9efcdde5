namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// A collection type to simplify use of native ad types from the Unity
    /// inspector. Each boolean field represents a particular
    /// native ad template type.
    /// </summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// As struct fields, all three flags start false until set.
        /// </summary>
        public bool CustomTemplateAd;

        public bool AppInstallAd;

        public bool ContentAd;
    }
}
