namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Identifies a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is first, so it is the value (0) of an unset Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
