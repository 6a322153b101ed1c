namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types for ad loader.
    /// <summary/>
    public enum NativeAdType
    {
        /// <summary>
        /// This is the only member, so its value is 0.
        /// </summary>
        CustomTemplate
    }
}
