using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Defines the custom native template client.
    public interface ICustomNativeTemplateClient
    {
        // Gets the ID of the CustomNativeTemplateAd.
        string GetTemplateId();

        // Gets an image as a byte array given its key.
        byte[] GetImageByteArray(string key);

        // Gets a list of available asset names.
        List<string> GetAvailableAssetNames();

        // Gets a text asset given its key.
        string GetText(string key);

        // Calls the performClick method of the template client.
        void PerformClick(string assetName);

        // Calls the recordImpression method of the template client.
        void RecordImpression();
    }
}
