using DralaVan.Shared.Helpers;

namespace DralaVan.Shared.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// "Key".Translate(): the shared Lang text of the key (null when the key is missing).
        /// </summary>
        public static string Translate(this string key)
        {
            return ResourceHelper.GetText(key);
        }
    }
}
