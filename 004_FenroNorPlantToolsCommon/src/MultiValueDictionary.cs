/*
 * Maps each key to a list of values, building on Dictionary so the ordinary key-level members stay
 * available beside the per-value helpers. Add creates a key's list on first use and Remove drops
 * the key once its list empties, so through these two methods a stored key keeps at least one
 * value.
 */
using System;
using System.Collections.Generic;

namespace FenroNor.PlantToolsCommon
{
    public class MultiValueDictionary<TKey, TValue> : Dictionary<TKey, List<TValue>> {
        public void Add(TKey key, TValue value) {
            if (key == null) {
                throw new System.ArgumentNullException(nameof(key));
            }
            System.Collections.Generic.List<TValue> valueList = null;
            // A missing key gets a fresh list registered before the append, so the first Add for a
            // key leaves it mapped to a one-item list.
            if (!base.TryGetValue(key, out valueList)) {
                valueList = new System.Collections.Generic.List<TValue>();
                base.Add(key, valueList);
            }
            valueList.Add(value);
        }

        public bool ContainsValue(TKey key, TValue value) {
            if (key == null) {
                throw new System.ArgumentNullException(nameof(key));
            }
            System.Collections.Generic.List<TValue> valueList = null;
            return base.TryGetValue(key, out valueList) && valueList.Contains(value);
        }

        public void Remove(TKey key, TValue value) {
            if (key == null) {
                throw new System.ArgumentNullException(nameof(key));
            }
            System.Collections.Generic.List<TValue> valueList = null;
            if (base.TryGetValue(key, out valueList)) {
                valueList.Remove(value);
                // Removing the emptied list keeps ContainsKey false for keys with no values left.
                if (valueList.Count <= 0) {
                    base.Remove(key);
                }
            }
        }

        public System.Collections.Generic.List<TValue> GetValues(TKey key, bool returnEmptySet) {
            System.Collections.Generic.List<TValue> valueList = null;
            // Without the flag an unknown key yields null; with it, a new list that is not stored,
            // so adding to it leaves the dictionary unchanged.
            if (!base.TryGetValue(key, out valueList) && returnEmptySet) {
                valueList = new System.Collections.Generic.List<TValue>();
            }
            return valueList;
        }
    }
}
