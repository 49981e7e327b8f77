using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Interface for the custom native template ad client.
    public interface ICustomNativeTemplateClient
    {
        /// Returns identifier for the Native Ad format.
        string GetTemplateId();
        /// Returns an image asset for a supplied key.
        byte[] GetImageByteArray(string key);
        /// Returns list of all available assets.
        List<string> GetAvailableAssetNames();
        /// Returns a text asset for a supplied key.
        string GetText(string key);
        /// <summary> Performs Click operation on the supplied asset. </summary>
        /// <param name="assetName"> The name of the asset to perform click on. </param>
        void PerformClick(string assetName);
        /// Records impression.
        void RecordImpression();
    }
}
