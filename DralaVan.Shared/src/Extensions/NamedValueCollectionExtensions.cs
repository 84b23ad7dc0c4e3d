/*
 * Copies a NameValueCollection into a dictionary and drops null keys; a key with several values
 * gets them joined by commas.
 */
using System.Collections.Specialized;

namespace DralaVan.Shared.Extensions
{
    public static class NamedValueCollectionExtensions
    {
        public static IDictionary<string, object> ToDictionary(this NameValueCollection nvc)
        {
            return nvc.AllKeys
                .Where(k => k != null)
                .Cast<string>()
                .ToDictionary(k => k, k => (object)nvc[k]);
        }
    }
}
