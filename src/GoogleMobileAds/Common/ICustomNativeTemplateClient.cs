namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Custom native template ad client interface.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Images come back as raw bytes and text as strings, both looked up by asset key.
        /// </summary>
        byte[] GetImageByteArray(string key);

        // Obtains a list of all assets.
        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
