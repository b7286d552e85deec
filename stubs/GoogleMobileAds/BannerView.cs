// Stand-in for the ads SDK (GoogleMobileAds.Api): a banner ad. No ad is ever served (no network);
// it records what was asked so a host can read it.
namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public string AdUnitId { get; private set; }
        public AdSize Size { get; private set; }
        public AdPosition Position { get; private set; }
        // The request of the last LoadAd; null until one.
        public AdRequest LastRequest { get; private set; }
        // Show was asked last (not Hide), on a banner not destroyed.
        public bool IsShown { get; private set; }
        public bool IsDestroyed { get; private set; }

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            AdUnitId = adUnitId;
            Size = size;
            Position = position;
        }

        public void LoadAd(AdRequest request)
        {
            LastRequest = request;
        }

        // A destroyed banner shows no more.
        public void Show()
        {
            IsShown = !IsDestroyed;
        }

        public void Hide()
        {
            IsShown = false;
        }

        public void Destroy()
        {
            IsDestroyed = true;
            IsShown = false;
        }
    }
}
