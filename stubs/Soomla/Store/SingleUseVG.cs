// Stand-in for the store SDK (Soomla.Store): a good counted in units, one spent per use.
namespace Soomla.Store
{
    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
        }
    }
}
