/*
 * Maps each key to a list of values, so one key can hold many values, repeats included, and
 * exposes the whole map as a flat collection of key–value pairs. Add, Contains and Remove find the
 * key's list through TryGetValue, which yields null for an absent key. Count and enumeration walk
 * every list, so a key whose list is empty adds nothing to either.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace Alea.IL
{
    public class MultiMap<TKey, TValue> : ICollection<KeyValuePair<TKey, TValue>>
    {
        /// <summary>
        /// The second constructor stores the dictionary it is given rather than a copy, so changes
        /// made through either reference show in both.
        /// </summary>
        protected IDictionary<TKey, List<TValue>> Dictionary { get; private set; }

        public MultiMap()
            : this(new Dictionary<TKey, List<TValue>>())
        { }

        public MultiMap(IDictionary<TKey, List<TValue>> dictionary)
        {
            Dictionary = dictionary;
        }

        public void Add(KeyValuePair<TKey, TValue> pair)
        {
            var list = TryGetValue(pair.Key);
            if (list == null)
            {
                list = new List<TValue>();
                Dictionary.Add(pair.Key, list);
            }

            // Duplicates are kept: adding (k, 1) twice leaves k's list as [1, 1] and Count at 2.
            list.Add(pair.Value);
        }

        public void Clear()
        {
            Dictionary.Clear();
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int index)
        {
            var pairs = new List<KeyValuePair<TKey, TValue>>();
            foreach (var pair in this)
            {
                pairs.Add(pair);
            }

            // List.CopyTo throws if the array has too little room after index for every pair.
            pairs.CopyTo(array, index);
        }

        public bool Contains(KeyValuePair<TKey, TValue> pair)
        {
            var list = TryGetValue(pair.Key);
            if (list == null)
            {
                return false;
            }

            return list.Contains(pair.Value);
        }

        public bool Remove(KeyValuePair<TKey, TValue> pair)
        {
            var list = TryGetValue(pair.Key);
            // Returning false here leaves the map untouched, whether the key is absent or its list
            // lacks the value.
            if (null == list || !list.Contains(pair.Value))
            {
                return false;
            }

            // Every copy goes: with [1, 1, 2] under k, Remove(k, 1) returns true and leaves [2].
            // The key stays even when its list empties, so ContainsKey still reports it.
            while (list.Remove(pair.Value))
            { }

            return true;
        }

        public int Count
        {
            // Sums the list lengths: lists [1, 1] and [] give 2.
            get { return Dictionary.Select(pair => pair.Value.Count).Sum(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Builds a snapshot first, so changing the map while enumerating does not disturb the
            // enumerator.
            var list = new List<KeyValuePair<TKey, TValue>>();
            foreach (var pair in Dictionary)
            {
                foreach (var value in pair.Value)
                {
                    list.Add(new KeyValuePair<TKey, TValue>(pair.Key, value));
                }
            }

            return list.GetEnumerator();
        }

        public void Add(TKey key, TValue value)
        {
            Add(new KeyValuePair<TKey, TValue>(key, value));
        }

        public bool Contains(TKey key, TValue value)
        {
            return Contains(new KeyValuePair<TKey, TValue>(key, value));
        }

        public bool ContainsKey(TKey key)
        {
            // Also true for a key whose list is empty, including keys the indexer inserted.
            return Keys.Contains(key);
        }

        public bool Remove(TKey key, TValue value)
        {
            return Remove(new KeyValuePair<TKey, TValue>(key, value));
        }

        public IEnumerable<TKey> Keys { get { return Dictionary.Keys; } }

        public IEnumerable<TValue> this[TKey key]
        {
            get
            {
                List<TValue> value;
                // Reading a missing key inserts an empty list for it, so a read changes Keys and
                // ContainsKey.
                if (!Dictionary.TryGetValue(key, out value))
                {
                    value = new List<TValue>();
                    Dictionary[key] = value;
                }

                return value;
            }
        }

        protected List<TValue> TryGetValue(TKey key)
        {
            List<TValue> list;
            Dictionary.TryGetValue(key, out list);
            return list;
        }
    }
}
