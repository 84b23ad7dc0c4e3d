namespace DralaVan.Modules.CompanyEngagement.Extensions;

public static class DictionaryExtensions
{
    /// <summary>The value under key, or null when the key is absent.</summary>
    public static TValue GetValueOrNull<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) where TValue : class
        => dictionary.TryGetValue(key, out var value) ? value : null;
}
