using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class CollectionUtils
    {
        /// <summary>
        /// True for null and for a collection without elements.
        /// </summary>
        public static bool IsEmpty(this IEnumerable collection)
        {
            return collection == null || !collection.GetEnumerator().MoveNext();
        }

        public static bool IsEmpty<T>(IEnumerable<T> collection)
        {
            return IsEmpty((IEnumerable)collection);
        }

        public static bool IsEmptyOrContainsOnlyOneElement(IEnumerable collection)
        {
            return collection == null || collection.Cast<object>().Take(2).Count() < 2;
        }

        /// <summary>
        /// The first element, e.g. the object a call returned; default for an empty or null
        /// collection.
        /// </summary>
        public static T GetFirstElement<T>(this IEnumerable<T> collection)
        {
            return collection == null ? default(T) : collection.FirstOrDefault();
        }

        /// <summary>
        /// The first element taken as a T; an element of another type is an error.
        /// </summary>
        public static T GetFirstElement<T>(this IEnumerable collection)
        {
            return collection == null ? default(T) : collection.Cast<T>().FirstOrDefault();
        }

        /// <summary>
        /// The pairs ordered by their values, e.g. ids by the names shown for them.
        /// </summary>
        /// <summary>
        /// The items' texts joined by the separator, e.g. "a, b".
        /// </summary>
        public static string GetSeparatedString<T>(this IEnumerable<T> collection, string separator)
        {
            return string.Join(separator, collection);
        }

        public static IReadOnlyDictionary<TKey, TValue> SortByValues<TKey, TValue>(IDictionary<TKey, TValue> dictionary)
        {
            var sorted = new OrderedDictionary<TKey, TValue>();
            foreach (KeyValuePair<TKey, TValue> pair in dictionary.OrderBy(pair => pair.Value))
            {
                sorted.Add(pair.Key, pair.Value);
            }
            return sorted;
        }

        /// <summary>
        /// Dictionary that enumerates its pairs in the order they were added.
        /// </summary>
        private class OrderedDictionary<TKey, TValue> : IReadOnlyDictionary<TKey, TValue>
        {
            private readonly Dictionary<TKey, TValue> values = new Dictionary<TKey, TValue>();
            private readonly List<TKey> keys = new List<TKey>();

            public void Add(TKey key, TValue value)
            {
                values.Add(key, value);
                keys.Add(key);
            }

            public TValue this[TKey key] => values[key];

            public IEnumerable<TKey> Keys => keys;

            public IEnumerable<TValue> Values => keys.Select(key => values[key]);

            public int Count => keys.Count;

            public bool ContainsKey(TKey key) => values.ContainsKey(key);

            public bool TryGetValue(TKey key, out TValue value) => values.TryGetValue(key, out value);

            public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
            {
                return keys.Select(key => new KeyValuePair<TKey, TValue>(key, values[key])).GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
