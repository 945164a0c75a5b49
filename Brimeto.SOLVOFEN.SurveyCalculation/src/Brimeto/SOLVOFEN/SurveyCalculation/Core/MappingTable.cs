/*
 * A two-way lookup built on one dictionary, searched by key one way and by value the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    public class MappingTable<T1, T2>
    {
        private Dictionary<T1, T2> dictionary = new Dictionary<T1, T2>();

        public void Add(T1 obj1, T2 obj2)
        {
            // Throws ArgumentException when obj1 is already a key; duplicate values are accepted.
            dictionary.Add(obj1, obj2);
        }

        /// <summary>
        /// Scans every pair and returns the first matching key; with duplicate values the result
        /// depends on dictionary order, and no match throws InvalidOperationException.
        /// </summary>
        public T1 Map(T2 obj2)
        {
            return dictionary.First(p => p.Value.Equals(obj2)).Key;
        }

        public T2 Map(T1 obj1)
        {
            // Uses a linear scan instead of indexing, so an unknown key throws
            // InvalidOperationException.
            return dictionary.First(p => p.Key.Equals(obj1)).Value;
        }
    }
}
