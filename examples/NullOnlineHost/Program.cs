/*
 * Builds an attribute database from the command line, binds it to the Null online provider, and
 * pumps that provider and the tool provider for three frames with console handlers on four events.
 * It then runs each service call once and prints its status and result, before unbinding and
 * shutting down. Handlers are attached after Bind but before the first Update. The database object
 * given to Bind is the same one later passed to Unbind.
 */
using System;
using System.Collections.Generic;
using Carbon.Attributes;
using Carbon.Online;
using Carbon.Online.Market;
using Carbon.Online.Statistics;
using Systems.Online.Null;

namespace NullOnlineHost
{
    // The game's part as host of the Null backend; each argument ID:Type is a statistic
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The list starts with one StatisticAttributesLookup because the provider tests expect
            // Bind to throw InvalidOperationException when the database holds none of them or more
            // than one.
            var attributes = new List<object> { new StatisticAttributesLookup() };
            foreach (var arg in args)
            {
                // An argument such as kills:Integer gives ID kills and type Integer. With no
                // colon, parts[1] throws IndexOutOfRangeException, and Enum.Parse throws
                // ArgumentException for a name that is not a member, matched case-sensitively.
                var parts = arg.Split(':');
                attributes.Add(new StatisticAttribute { ID = parts[0], ValueType = Enum.Parse<StatisticValueType>(parts[1]) });
            }
            var database = new AttributeDatabase(attributes.ToArray());

            var provider = new NullOnlineServiceProvider();
            var tools = new NullOnlineToolsServiceProvider();
            provider.Bind(database);
            Console.WriteLine($"{provider.Name} ({provider.Status}), {tools.Name}");

            // These are attached before the frame loop, so whatever the provider announces while
            // updating is printed. Per the provider tests, the inventory is announced on the first
            // frame and the profile and statistics once each.
            provider.Profiles.OnPlayerProfileChanged += (id, profile) => Console.WriteLine($"profile changed: {id}");
            provider.Inventory.OnProfileInventoryRetrieved += (inventory) => Console.WriteLine($"inventory retrieved: {inventory.NumItemsInInventory} items");
            provider.Statistics.OnPlayerStatisticsUpdated += (statistics) => Console.WriteLine($"statistics updated: {Describe(statistics)}");
            // The catalog's items are copied into a list only to count them. The provider tests
            // show GetMarketCatalog raising this event during the call, so this line prints from
            // the GetMarketCatalog call further down.
            provider.Market.OnMarketCatalogRetrieved += (catalog) => Console.WriteLine($"market catalog retrieved: {new List<IMarketItem>(catalog.Items).Count} items");
            // Each frame updates the provider first, then the tool provider.
            for (int frame = 0; frame < 3; ++frame)
            {
                provider.Update();
                tools.Update();
            }

            var session = provider.Authentication.AuthenticateSession(null);
            var profile = provider.Profiles.GetPlayerProfile();
            var stats = provider.Statistics.RetrievePlayerStats();
            // Each entry pairs a name and a request with a function that reads the result only
            // after Execute has run. Entries whose result is not shown answer null, which is
            // printed as none.
            var requests = new (string, IRequest, Func<object>)[]
            {
                ("AuthenticateSession", session, () => session.Result),
                ("GetPlayerProfile", profile, () => $"{profile.Result.Id} {profile.Result.DisplayName}"),
                ("RetrievePlayerStats", stats, () => Describe(stats.Result.Statistics)),
                ("UpdatePlayerStats", provider.Statistics.UpdatePlayerStats(stats.Result.Statistics), () => null),
                ("GetStorageObject", provider.Storage.GetStorageObject(profile.Result.Id, "save"), () => null),
                ("UploadStorageObject", provider.Storage.UploadStorageObject(profile.Result.Id, "save", null), () => null),
                ("DownloadStorageObject", provider.Storage.DownloadStorageObject(profile.Result.Id, "save", "saves"), () => null)
            };
            foreach (var (name, request, result) in requests)
            {
                request.Execute();
                Console.WriteLine($"{name}: {request.Status}, result: {result() ?? "none"}");
            }

            // These inventory and market calls return bools rather than requests, printed as True
            // or False.
            Console.WriteLine($"GetProfileInventory: {provider.Inventory.GetProfileInventory()}");
            Console.WriteLine($"GrantItem: {provider.Inventory.GrantItem(new MarketCatalogItemID())}");
            Console.WriteLine($"ConsumeItem: {provider.Inventory.ConsumeItem(new MarketCatalogItemID(), 1)}");
            Console.WriteLine($"GetMarketCatalog: {provider.Market.GetMarketCatalog()}");
            Console.WriteLine($"Networking: {provider.Networking.Name}, UGC platform: {provider.UGC.PlatformName}");

            // Unbind gets the very database instance that was bound, and runs before Shutdown.
            provider.Unbind(database);
            provider.Shutdown();
            tools.Shutdown();
        }

        /// <summary>
        /// Joins each statistic as Id=Value inside brackets. With arguments kills:Integer and
        /// accuracy:Float, the provider tests expect only integer statistics listed at zero, giving
        /// [kills=0]. An empty sequence gives [].
        /// </summary>
        static string Describe(IEnumerable<IStatistic> statistics)
        {
            var described = new List<string>();
            foreach (var statistic in statistics)
            {
                described.Add($"{statistic.Id}={statistic.Value}");
            }
            return ($"[{string.Join(", ", described)}]");
        }
    }
}
