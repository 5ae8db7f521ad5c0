/*
 * The contract a platform banner implementation follows. It raises events as the ad loads, fails,
 * opens, closes, or leaves the app. Its methods take a banner from creation through loading,
 * showing and hiding to destruction.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    interface IBannerClient
    {

        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
