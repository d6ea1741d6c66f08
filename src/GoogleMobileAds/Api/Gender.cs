namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the gender of a user making an ad request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// This is the first value, so an unset Gender field reads as Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
