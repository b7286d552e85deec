/*
 * Manages a bottom banner and an interstitial ad for non-pro players. The static ad objects and
 * firstLaunch survive scene reloads, so ads are requested on the first Start only and later Starts
 * just reshow the banner. HideAndDestroyBanner and ShowBanner pair up: after destroying,
 * ShowBanner builds a fresh banner.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class DisplayBanner : MonoBehaviour
{
    public static BannerView bannerView;
    public static InterstitialAd interstitial;
    public static bool firstLaunch = true;

    void Start()
    {

        if (!ProVersion.isPro)
        {
            if (firstLaunch)
            {
                RequestBanner();
                RequestInterstitial();
            }
            else if (bannerView != null)
            {
                bannerView.Show();
            }
        }

        firstLaunch = false;
    }

    void Update()
    {


    }
    void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// After this the field is cleared, so ShowBanner requests a new banner.
    /// </summary>
    public void HideAndDestroyBanner()
    {
        if (!ProVersion.isPro)
        {
            bannerView.Hide();
            bannerView.Destroy();
            bannerView = null;
        }
    }

    public void ShowBanner()
    {
        if (!ProVersion.isPro)
        {
            // A null field means the banner was destroyed or never requested, so a new one is
            // built and loaded.
            if (bannerView == null)
            {
                RequestBanner();
            }
            else
            {
                bannerView.Show();
            }
        }
    }

    public void ShowAd()
    {
        if (!ProVersion.isPro && interstitial.IsLoaded())
        {
            interstitial.Show();
            // A new interstitial is requested right after showing, so one is loading for the next
            // ShowAd call; when none has loaded yet, ShowAd does nothing.
            RequestInterstitial();
        }
    }
}
