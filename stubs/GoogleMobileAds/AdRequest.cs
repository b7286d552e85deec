// Stand-in for the ads SDK (GoogleMobileAds.Api): a request for an ad, made by its Builder.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
