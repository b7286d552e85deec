// Stand-in for the ads SDK (GoogleMobileAds.Api): where on the screen a banner sits.
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Bottom
    }
}
