namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the supported native ad template types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// As the only member, it is also default(NativeAdType).
        /// </summary>
        CustomTemplate
    }
}
