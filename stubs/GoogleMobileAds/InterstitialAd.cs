// Stand-in for the ads SDK (GoogleMobileAds.Api): a full-screen ad. No ad is ever served (no network):
// IsLoaded stays false; the last request is recorded so a host can read it.
namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        public string AdUnitId { get; private set; }
        // The request of the last LoadAd; null until one.
        public AdRequest LastRequest { get; private set; }

        public InterstitialAd(string adUnitId)
        {
            AdUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            LastRequest = request;
        }

        public bool IsLoaded()
        {
            return false;
        }

        // Nothing is ever loaded, so there is nothing to show.
        public void Show()
        {
        }
    }
}
