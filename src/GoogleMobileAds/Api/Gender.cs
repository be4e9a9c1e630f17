namespace GoogleMobileAds.Api
{
    // Declares gender specifying constants.
    public enum Gender
    {
        /// <summary>
        /// Unknown is listed first, so it is the default value (0).
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
