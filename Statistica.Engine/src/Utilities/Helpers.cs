/*
 * Provides whitespace-aware quoting, deep copying through a JSON round trip, and a lazy projection
 * over sequences.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Statistica.Utilities
{
    internal static class Helpers
    {
        /// <summary>
        /// Wraps the string in double quotes when any whitespace is present, e.g. my file becomes
        /// "my file"; quotes already inside are not escaped.
        /// </summary>
        public static string QuoteStringIfSpaces(this string x)
        {
            if (!Regex.IsMatch(x, @"\s"))
                return x;
            return String.Format(@"""{0}""", x);
        }

        /// <summary>
        /// Only what Json.NET serialises survives the copy.
        /// </summary>
        public static T Clone<T>(T source)
        {
            var serialized = JsonConvert.SerializeObject(source);
            return JsonConvert.DeserializeObject<T>(serialized);
        }

    }

    public static class Extensions
    {
        /// <summary>
        /// Deferred: the predicate runs once per item as the result is enumerated.
        /// </summary>
        public static IEnumerable<OutT> ConvertAll<InT, OutT>(this IEnumerable<InT> data,
                Func<InT, OutT> predicate)
        {
            foreach (InT item in data)
            {
                yield return predicate(item);
            }
        }
    }
}
