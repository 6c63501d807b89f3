/*
 * User-generated-content service that reports its platform as "Null" and does nothing else. The
 * agreement text is empty, IsConnected stays false, every create, edit, delete and query method
 * returns null instead of a request, and the view methods are empty. OnItemStatusChange is never
 * raised.
 */
using Carbon.Online;
using Carbon.Online.UGC;
using System.Collections.Generic;

namespace Systems.Online.Null.Services
{
    // Service implementation for Null Services
    public class NullOnlineUGCService : IUGCService
    {
        #region IUGCService implementation

        // Events
        public event OnItemStatusChange OnItemStatusChange;

        // Properties
        public string PlatformName => ("Null");
        public string PlatformAgreementText => (string.Empty);
        public bool IsConnected { get; }

        // Methods
        public IRequest<ulong> CreateItem()
        {
            // This returns null, not a request, so callers must check the result before
            // subscribing or executing.
            return null;
        }

        public IRequest<EmptyResponse> EditItem(UGCItemInfo itemInfo, string changeInfo = null)
        {
            return null;
        }

        public IRequest<EmptyResponse> DeleteItem(ulong itemID)
        {
            return null;
        }

        public IRequest<IEnumerable<UGCItemInfo>> RetrieveInstalledItems()
        {
            // Installed items come back as null, not as an empty sequence.
            return null;
        }

        public IRequest<IEnumerable<UGCItemInfo>> QueryUserPublishedItemsByKeyValueTag(string key, string value)
        {
            return null;
        }

        public IRequest<IEnumerable<UGCItemInfo>> QueryAllItemsByKeyValueTag(string key, string value)
        {
            return null;
        }

        public IRequest<IEnumerable<UGCItemInfo>> QueryAllItemsByText(string text)
        {
            return null;
        }

        public void ViewItem(ulong itemID)
        {
        }

        public void ViewPlatformTerms()
        {
        }

        #endregion
    }
}
