/*
 * Compares two dictionaries by content. Two nulls count as equal and one null as unequal;
 * otherwise the counts must match, and each key of dict1 must exist in dict2 with a value equal
 * under EqualityComparer<TValue>.Default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenroNor.PlantToolsCommon.Extensions
{
    public static class DictionaryExtension
    {
        public static bool Compare<TKey, TValue>(this Dictionary<TKey, TValue> dict1, Dictionary<TKey, TValue> dict2)
        {
            IEqualityComparer<TValue> valueComparer;

            //null check
            if ((dict1 == null && dict2 != null) ||
                (dict1 != null && dict2 == null))
            {
                return false;
            }
            if (dict1 != null && dict2 != null)
            {
                //count check
                valueComparer = EqualityComparer<TValue>.Default;
                // Equal counts plus every key of dict1 found in dict2 mean that dict2 holds no
                // extra keys.
                return dict1.Count == dict2.Count
                  // keys check
                  && dict1.Keys.All(key => dict2.ContainsKey(key)
                  // values check
                  && valueComparer.Equals(dict1[key], dict2[key]));
            }
            return true;
        }
    }
}
