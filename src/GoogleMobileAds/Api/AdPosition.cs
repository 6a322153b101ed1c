namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Prefered position of the ad in the app screen space.
    /// <summary/>
    public enum AdPosition
    {
        /// <summary>
        /// With no explicit values, Top is 0 and BottomRight is 5. Inserting a member shifts the
        /// later values.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
