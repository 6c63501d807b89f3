// Stand-in for the Carbon framework: Carbon.Attributes, with the host's attribute database
using System.Collections.Generic;
using Carbon.Online.Market;

namespace Carbon.Attributes
{
    public interface IAttributeDatabase
    {
        IEnumerable<T> GetAll<T>(bool includeDerived);
    }

    // The host's database: holds the attribute objects it is built from
    public class AttributeDatabase : IAttributeDatabase
    {
        public AttributeDatabase(params object[] attributes)
        {
            mAttributes = attributes;
        }

        // Those that are a T; without includeDerived, only those whose type is exactly T
        public IEnumerable<T> GetAll<T>(bool includeDerived)
        {
            var found = new List<T>();

            foreach (var attribute in mAttributes)
            {
                if (attribute is T item && (includeDerived || attribute.GetType() == typeof(T)))
                {
                    found.Add(item);
                }
            }

            return (found);
        }

        readonly object[] mAttributes;
    }

    // Declared here: the only Carbon namespace that all of its users import
    public interface IMarketService
    {
        bool GetMarketCatalog();

        event OnMarketCatalogRetrieved OnMarketCatalogRetrieved;

        IMarketCatalog Catalog { get; set; }

        IAttributeDatabase AttributeDatabase { get; }
    }
}
