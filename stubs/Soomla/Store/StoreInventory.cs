// Stand-in for the store SDK (Soomla.Store): the balances of the catalogue's items, kept in memory.
// A pack gives or takes its amount of the currency or good it holds; a lifetime good has at most 1;
// taking more than the balance leaves 0. An id the catalogue lacks throws.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
    public static class StoreInventory
    {
        static Dictionary<string, int> balances = new Dictionary<string, int>();

        public static int GetItemBalance(string itemId)
        {
            // Throws for an id the catalogue lacks; a pack's id never holds a balance, so it gives 0.
            SoomlaStore.GetItem(itemId);
            int balance;
            balances.TryGetValue(itemId, out balance);
            return balance;
        }

        public static void GiveItem(string itemId, int amount)
        {
            VirtualItem item = Unpack(ref itemId, ref amount);
            int balance = GetItemBalance(itemId) + amount;
            if (item is LifetimeVG)
                balance = Math.Min(balance, 1);
            balances[itemId] = balance;
        }

        public static void TakeItem(string itemId, int amount)
        {
            Unpack(ref itemId, ref amount);
            balances[itemId] = Math.Max(GetItemBalance(itemId) - amount, 0);
        }

        // A pack stands for its amount of the item it holds: turns the id and amount into those.
        static VirtualItem Unpack(ref string itemId, ref int amount)
        {
            VirtualItem item = SoomlaStore.GetItem(itemId);
            VirtualCurrencyPack currencyPack = item as VirtualCurrencyPack;
            if (currencyPack != null)
            {
                amount *= currencyPack.CurrencyAmount;
                itemId = currencyPack.CurrencyItemId;
                return SoomlaStore.GetItem(itemId);
            }
            SingleUsePackVG goodPack = item as SingleUsePackVG;
            if (goodPack != null)
            {
                amount *= goodPack.GoodAmount;
                itemId = goodPack.GoodItemId;
                return SoomlaStore.GetItem(itemId);
            }
            return item;
        }

        internal static void ClearBalances()
        {
            balances.Clear();
        }
    }
}
