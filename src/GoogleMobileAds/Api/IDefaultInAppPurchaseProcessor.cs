namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Interface for the Unity plugin to implement for automatically processing purchases.
  /// </summary>
  /// <example>This example shows the interface the Unity plugin should implement to
  /// call the DefaultInAppPurchaseProcessor</example>
  /// <code>
  /// public class UnityPlugin : IDefaultInAppPurchaseProcessor  {
  ///
  ///    public void ProcessCompletedInAppPurchase(IInAppPurchaseResult result)
  ///    {
  ///        // The unity plugin must implement any purchase flow in this function.
  ///        // Once this item has been purchased the plugin should call FinishPurchase
  ///        // on the IInAppPurchaseResult to mark the product as consumed.
  ///        result.FinishPurchase();
  ///    }
  ///
  ///    public bool IsValidPurchase(string sku)
  ///    {
  ///        // The unity plugin must provide a way to check if a clicked ad is for a valid
  ///        // product so determine if the AdManager attempt to make a purchase.
  ///        return true;
  ///    }
  ///}
  /// </code>
  public interface IDefaultInAppPurchaseProcessor
  {
    /// <summary>
    /// Processes the in app purchase.
    /// </summary>
    /// <param name="result">The purchase result injected by the Google Mobile Ads SDK</param>
    void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

    /// <summary>
    /// Returns <code>true</code> if the given product is purchasable by your application
    /// otherwise <code>false</code>
    /// </summary>
    /// <remarks>
    /// This function must not implement the actual purchase but must be used to see if
    /// the purchase is for a product your application supports.
    /// </remarks>
    /// <returns><code>true</code> if the product specified by the parameter sku is a valid purchase,
    /// otherwise <code>false</code></returns>
    /// <param name="sku">The product id for the purchase</param>
    bool IsValidPurchase(string sku);

    /// <summary>
    /// Gets your app's android public key.
    /// </summary>
    /// <value>Bse64 encoded RSA public key.</value>
    string AndroidPublicKey { get; }
  }
}
