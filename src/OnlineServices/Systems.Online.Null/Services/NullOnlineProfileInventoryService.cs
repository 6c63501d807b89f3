/*
 * Inventory service built around a single empty inventory. The inventory is announced through
 * OnProfileInventoryRetrieved both on demand from GetProfileInventory and once on the first
 * Update. Grant and consume report success without changing anything, and purchases return null.
 */
using Carbon.Online;
using Carbon.Online.Inventory;
using Carbon.Online.Market;

namespace Systems.Online.Null.Services
{
    // Service implementation for Null Services
    public class NullOnlineProfileInventoryService : IProfileInventoryService
    {
        /// <summary>
        /// Set on the first Update so that Update raises the retrieval event only once.
        /// </summary>
        private bool mCallbackJustRegistered = false;

        public event OnProfileInventoryRetrieved OnProfileInventoryRetrieved = (k) => { };

        public event OnProfileInventoryChanged OnProfileInventoryChanged = (update, inventory) => { };

        public IProfileInventory Inventory { get; } = new NullOnlineProfileInventory();

        public bool GetProfileInventory()
        {
            OnProfileInventoryRetrieved?.Invoke(Inventory);

            return (true);
        }

        public bool GrantItem(MarketCatalogItemID uniqueID)
        {
            return (true);
        }

        public bool ConsumeItem(MarketCatalogItemID uniqueID, int quantityToConsume)
        {
            return (true);
        }

        public IRequest<IProfileInventoryUpdate> StartItemPurchase(MarketCatalogItemID uniqueID, PurchaseCurrencyType currencyTypeToPay)
        {
            return null;
        }

        public void Update()
        {
            // The event starts with a no-op handler, so this fires on the first Update even if
            // nobody has subscribed yet.
            if (!mCallbackJustRegistered)
            {
                OnProfileInventoryRetrieved?.Invoke(Inventory);
                mCallbackJustRegistered = true;
            }
        }
    }
}
