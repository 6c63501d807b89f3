/*
 * Market catalog that holds nothing: the currency code is empty, both item sequences are empty
 * lists, and every lookup returns null whatever ID is passed, so callers must handle a null item.
 */
using System.Collections.Generic;
using Carbon.Online.Market;

namespace Systems.Online.Null
{
    public class NullOnlineMarketCatalog : IMarketCatalog
    {
        public string CurrencyCode => (string.Empty);
        public IEnumerable<IMarketItem> VirtualCurrencies { get; } = new List<IMarketItem>();
        public IEnumerable<IMarketItem> Items { get; } = new List<IMarketItem>();

        public IMarketItem GetVirtualCurrencyItem(MarketCatalogItemID uniqueID)
        {
            return null;
        }

        public IMarketItem GetItem(MarketCatalogItemID uniqueID)
        {
            return null;
        }

        public IMarketItem GetItemByAttributeID(string attributeID)
        {
            return null;
        }
    }
}
