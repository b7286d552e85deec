// Stand-in for the store SDK (Soomla.Store): a price in real money on the app store. No market purchase is ever made here.
namespace Soomla.Store
{
    public class PurchaseWithMarket : PurchaseType
    {
        public string ProductId;
        public double Price;

        public PurchaseWithMarket(string productId, double price)
        {
            ProductId = productId;
            Price = price;
        }
    }
}
