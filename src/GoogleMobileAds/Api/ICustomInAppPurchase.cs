namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Passed to ICustomInAppPurchaseProcessor.ProcessInAppPurchase; the processor reports the
  /// outcome back through RecordResolution as a PurchaseResolutionType.
  /// </summary>
  public interface ICustomInAppPurchase
  {
    /// <summary>
    /// Gets the product id.
    /// </summary>
    /// <value>The product id.</value>
    string ProductId { get; }

    /// <summary>
    /// Records the PurchaseResolutionType produced by the ICustomInAppPurchaseProcessor
    /// </summary>
    /// <param name="resolution">Resolution.</param>
    void RecordResolution(PurchaseResolutionType resolution);
  }
}
