using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public BannerView bannerView;

	/// <summary>
	/// Loads the banner at once; it stays hidden until RevivirController shows it.
	/// </summary>
	void Start () {
		bannerView = new BannerView ("YOUR_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest ());
	}
}
