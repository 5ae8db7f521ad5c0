namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Valid gender values for AdMob ad requests.
  /// </summary>
  public enum Gender : int
  {
    /// <summary>
    /// Unspecified or unknown value.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// The male gender.
    /// </summary>
    Male = 1,

    /// <summary>
    /// The female gender.
    /// </summary>
    Female = 2
  }
  
}
