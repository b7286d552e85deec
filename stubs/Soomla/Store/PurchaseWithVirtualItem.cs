// Stand-in for the store SDK (Soomla.Store): a price paid in another catalogue item (a currency). Nothing is bought here.
namespace Soomla.Store
{
    public class PurchaseWithVirtualItem : PurchaseType
    {
        // The id of the item used to pay.
        public string TargetItemId;
        public int Amount;

        public PurchaseWithVirtualItem(string targetItemId, int amount)
        {
            TargetItemId = targetItemId;
            Amount = amount;
        }
    }
}
