using System.Collections.Generic;

namespace GoogleMobileAds.Common {
    /// <summary>
    /// Reads a loaded custom native ad's assets by key; valid keys come from
    /// GetAvailableAssetNames.
    /// </summary>
    public interface ICustomNativeTemplateClient {
        // Gets the templateId for this custom native ad.
        string GetTemplateId();

        // Gets the image resource for the corresponding asset key as a byte[].
        byte[] GetImageByteArray(string key);

        // Gets a list of available asset names.
        List<string> GetAvailableAssetNames();

        // Gets the asset for the corresponding key as a string.
        string GetText(string key);

        // Programmatically performClick on the specified asset.
        void PerformClick(string assetName);

        // Tell the SDK that you have successfully rendered an impression.
        void RecordImpression();
    }
}
