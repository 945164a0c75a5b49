/*
 * A dictionary whose values must be reference types, with an insert-or-update call that reports
 * whether it stored anything. AddOrAssign checks ContainsKey first, then either overwrites through
 * the indexer or adds; the two-argument form always overwrites.
 */
using System.Collections.Generic;


namespace Brimeto.Types
{
    public class MyMap<TKey,TValue> : Dictionary<TKey, TValue> where TValue : class
    {
        #region Constructors
        public MyMap(): base()
        {

        }
        public MyMap(IDictionary<TKey, TValue> dictionary):base(dictionary)
        {

        }
        public MyMap(IEqualityComparer<TKey> comparer) : base(comparer)
        {

        }

        public MyMap(int capacity) : base(capacity)
        {

        }

        public MyMap(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer) : base(dictionary, comparer)
        {

        }

        public MyMap(int capacity, IEqualityComparer<TKey> comparer) : base(capacity, comparer)
        {

        }
        #endregion
            
        public bool AddOrAssign(TKey key, TValue value)
        {
            return AddOrAssign(key, value, true);
        }

        /// <summary>
        /// Returns true when a value was stored: a new key is added, or an existing key is
        /// overwritten when replace is true. With replace false and the key present, nothing
        /// changes and false is returned, e.g. after AddOrAssign(k, v1), AddOrAssign(k, v2, false)
        /// keeps v1.
        /// </summary>
        public bool AddOrAssign(TKey key, TValue value, bool replace)
        {
            if (ContainsKey(key))
            {
                if (replace == true)
                {
                    this[key] = value;
                    return true;
                }
            }
            else
            {
                base.Add(key, value);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hides the base Remove with identical behaviour; returns false for a key that is absent.
        /// </summary>
        public new bool Remove(TKey key)
        {
            return base.Remove(key);
        }
    }
}
