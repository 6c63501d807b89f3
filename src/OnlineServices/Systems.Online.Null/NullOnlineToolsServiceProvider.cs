/*
 * Tool-services placeholder: Update and Shutdown do nothing, Name is fixed, and UGC has no
 * initializer, so it reads as null.
 */
using Carbon.Core;
using Carbon.Online.Tool;
using Carbon.Online.UGC;

namespace Systems.Online.Null
{
    //  Tool service implementation for  Null Services
    public class NullOnlineToolsServiceProvider : IOnlineToolServices, IPresUpdate
    {
        public void Update()
        {
        }

        public string Name => ("Null Online Tool Services");

        public IUGCService UGC { get; }

        public void Shutdown()
        {
        }
    }
}
