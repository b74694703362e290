using System.Collections.Generic;

namespace StatPIHelper
{
    /// <summary>
    /// Map lookups with a fallback, as the query parameter maps use them.
    /// </summary>
    internal static class DictionaryExtensions
    {
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            return dictionary.TryGetValue(key, out TValue value) ? value : defaultValue;
        }
    }
}
