namespace GoogleMobileAds.Api
{
  ///<summary>
  /// Optional interface to provide your own implementation for handling in-app purchases.
  ///</summary>
  public interface ICustomInAppPurchaseProcessor
  {
    /// <summary>
    /// Processes the in app purchase.
    /// </summary>
    /// <param name="purchase">The in app purchase object</param>
    void ProcessInAppPurchase(ICustomInAppPurchase purchase);
  }
}
