namespace GoogleMobileAds.Api
{
  ///<summary>
  /// Interface used by the the Unity plugin to process purchasing products
  ///</summary>
  public interface IInAppPurchaseResult
  {
    /// <summary>
    /// Gets the product id for the requested purchase
    /// </summary>
    /// <value>The product id that has been purchased</value>
    string ProductId { get; }

    /// <summary>
    /// Finishes the purchase.
    /// To be called by the Unity plugin to mark the product as consumed/purchased
    /// resulting in the product being made avialable to the user again
    ///</summary>
    void FinishPurchase();
  }
}
