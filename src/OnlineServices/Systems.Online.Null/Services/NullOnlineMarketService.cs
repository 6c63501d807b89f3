/*
 * Market service whose GetMarketCatalog synchronously raises OnMarketCatalogRetrieved with the
 * current catalog and returns true. The event starts with a no-op handler, and Catalog defaults to
 * an empty catalog but can be replaced.
 */
using Carbon.Attributes;
using Carbon.Online.Market;

namespace Systems.Online.Null.Services
{

    // Service implementation for  Null Services
    public class NullOnlineMarketService : IMarketService
    {
        public bool GetMarketCatalog()
        {
            OnMarketCatalogRetrieved?.Invoke(Catalog);

            return (true);
        }

        public event OnMarketCatalogRetrieved OnMarketCatalogRetrieved = (k) => { };


        public IMarketCatalog Catalog { get; set; } = new NullOnlineMarketCatalog();
        public IAttributeDatabase AttributeDatabase { get; private set; }

    }
}
