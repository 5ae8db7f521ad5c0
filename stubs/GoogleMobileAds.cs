// Stand-in for the Google Mobile Ads plugin (namespace GoogleMobileAds.Api); not its code. No ad
// is fetched: the banner works through src/GoogleMobileAds/Common/IBannerClient.cs with a client
// that records in Host.Events when it is shown.
using System;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api {

	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest { }

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	public class BannerView {
		readonly IBannerClient client = new BannerClient ();

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) { client.CreateBannerView (adUnitId, adSize, position); }

		public void LoadAd (AdRequest request) { client.LoadAd (request); }

		public void Show () { client.ShowBannerView (); }
	}

	class BannerClient : IBannerClient {
		string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }

		public void LoadAd (AdRequest request) {
			loaded = true;
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}

		public void ShowBannerView () {
			if (loaded)
				Host.Events.Add ("ad: banner " + adUnitId);
		}

		public void HideBannerView () { }

		public void DestroyBannerView () { loaded = false; }
	}
}
