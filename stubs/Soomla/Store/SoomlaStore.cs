// Stand-in for the store SDK (Soomla.Store): the store's start. It learns the items of the
// catalogue it is given; balances (in StoreInventory) live in memory and outlive a new Initialize.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
    public static class SoomlaStore
    {
        // The items of the last catalogue given, by item id; null before Initialize.
        static Dictionary<string, VirtualItem> items;

        public static void Initialize(IStoreAssets storeAssets)
        {
            Dictionary<string, VirtualItem> known = new Dictionary<string, VirtualItem>();
            foreach (VirtualCurrency currency in storeAssets.GetCurrencies())
                known[currency.ItemId] = currency;
            foreach (VirtualGood good in storeAssets.GetGoods())
                known[good.ItemId] = good;
            foreach (VirtualCurrencyPack pack in storeAssets.GetCurrencyPacks())
                known[pack.ItemId] = pack;
            items = known;
        }

        // The catalogue item of that id; throws when the store has no catalogue or lacks the id.
        internal static VirtualItem GetItem(string itemId)
        {
            if (items == null)
                throw new InvalidOperationException("The store is not initialized: no item " + itemId);
            VirtualItem item;
            if (itemId == null || !items.TryGetValue(itemId, out item))
                throw new KeyNotFoundException("No item of id " + itemId + " in the store catalogue");
            return item;
        }

        // Forgets the catalogue and every balance (the host's reset).
        internal static void Reset()
        {
            items = null;
            StoreInventory.ClearBalances();
        }
    }
}
