// Stand-in for the store SDK (Soomla.Store): a currency (coins, gems); its balance is a plain count.
namespace Soomla.Store
{
    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId)
            : base(name, description, itemId)
        {
        }
    }
}
