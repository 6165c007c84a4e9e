namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enum containing the different gender values for use in an AdRequest.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gets or sets an unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Gets or sets a male gender value.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Gets or sets a female gender value.
        /// </summary>
        Female = 2,
    };
}
