// Stand-in for the store SDK (Soomla.Store): a named group of goods in the catalogue.
using System.Collections.Generic;

namespace Soomla.Store
{
    public class VirtualCategory
    {
        public string Name;
        public List<string> GoodItemIds;

        public VirtualCategory(string name, List<string> goodItemIds)
        {
            Name = name;
            GoodItemIds = goodItemIds;
        }
    }
}
