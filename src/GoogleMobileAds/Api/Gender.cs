using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// An enum indicating the gender for an ad request. Use the `MALE`
    /// and `FEMALE` constants to indicate gender is known.
    ///
    /// The default value is `UNKNOWN` and will cause an ad request to be made
    /// without the use of `Gender`.
    public enum Gender
    {
        /// <summary>
        /// Zero is the default value, so an unset gender field means Unknown.
        /// </summary>
        Unknown = 0,
        Male,
        Female
    };
}
