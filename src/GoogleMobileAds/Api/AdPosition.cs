/*
 * Screen positions for an ad: top or bottom edge, or one of four corners.
 */
namespace GoogleMobileAds.Api
{
  public enum AdPosition
  {
    Top,
    Bottom,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
  }
}
