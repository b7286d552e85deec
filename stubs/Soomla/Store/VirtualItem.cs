// Stand-in for the store SDK (Soomla.Store): the base of every catalogue item.
namespace Soomla.Store
{
    public abstract class VirtualItem
    {
        public string Name;
        public string Description;
        // Balances are kept under this id.
        public string ItemId;

        protected VirtualItem(string name, string description, string itemId)
        {
            Name = name;
            Description = description;
            ItemId = itemId;
        }
    }
}
