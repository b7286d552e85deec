// Stand-in for the store SDK (Soomla.Store): a pack of a single-use good. Giving the pack gives its amount of the good;
// the pack has no balance of its own.
namespace Soomla.Store
{
    public class SingleUsePackVG : VirtualGood
    {
        public string GoodItemId;
        public int GoodAmount;

        public SingleUsePackVG(string goodItemId, int amount, string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
            GoodItemId = goodItemId;
            GoodAmount = amount;
        }
    }
}
