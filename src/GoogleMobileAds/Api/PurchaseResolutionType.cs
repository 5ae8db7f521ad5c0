namespace GoogleMobileAds.Api
{
  ///<summary>
  ///Resolution after a product has been purchased
  ///<summary>
  public enum PurchaseResolutionType
  {
    /// <summary>
    /// Failure is 0, so an unassigned resolution reads as failure, unlike GADInAppResolution, where
    /// 0 means success.
    /// </summary>
    Failure,
    Success,
    Cancelled,
    InvalidProduct
  }
}
