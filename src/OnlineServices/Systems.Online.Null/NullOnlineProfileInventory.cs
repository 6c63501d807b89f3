/*
 * Empty inventory: counts and quantities are always 0, lookups by catalog ID or attribute ID
 * return null, and Items is an empty list, whatever the arguments.
 */
using System.Collections.Generic;
using Carbon.Online.Inventory;
using Carbon.Online.Market;

namespace Systems.Online.Null
{
    public class NullOnlineProfileInventory : IProfileInventory
    {
        public int NumItemsInInventory => (0);

        public int GetVirtualCurrencyAmount(int currencyType)
        {
            return (0);
        }

        public int OwnedQuantity(MarketCatalogItemID uniqueID)
        {
            return (0);
        }

        public IProfileItem FindItem(MarketCatalogItemID uniqueID)
        {
            return null;
        }

        public IProfileItem FindItemByAttributeID(string attributeID)
        {
            return null;
        }

        public IEnumerable<IProfileItem> Items { get; } = new List<IProfileItem>();
    }
}
