/*
 * List wrapper that keeps each stored item's Parent pointing at the owner passed to the
 * constructor. Every add, insert and indexer set goes through SetParent, and every remove, clear
 * and indexer replacement goes through ClearParent. Items that do not implement ICollectableBase
 * are stored but never touched. The Add and Insert methods and their range forms then call an
 * optional InsertModifyer for each new item, after its parent is set. The IList members forward to
 * these virtual methods or straight to the inner List.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Types
{
    /// <summary>
    /// A self parenting list class
    /// </summary>
    public class RelationList<T> : IList<T> where T : class
    {
        public delegate void InsertModifyer(object sender, object item);
        public delegate void Refreshed(object sender, object item);

        /// <summary>
        /// Owner assigned to items as their Parent; if it is null, added items get a null Parent.
        /// </summary>
        protected ICollectableBase parent;

        protected List<T> theList;

        #region constructors

        public RelationList(ICollectableBase parent)
        {
            this.parent = parent;
            theList = new List<T>();
        }

        /// <summary>
        /// Items from collection get the parent, but no InsertModifyer runs here, unlike AddRange.
        /// </summary>
        public RelationList(ICollectableBase parent, IEnumerable<T> collection)
        {
            this.parent = parent;
            theList = new List<T>(collection);
            foreach (T item in theList)
            {
                SetParent(item);
            }
        }

        /// <summary>
        /// Capacity only reserves space; no items are added.
        /// </summary>
        public RelationList(ICollectableBase parent, int capacity)
        {
            this.parent = parent;
            theList = new List<T>(capacity);
        }

        #endregion


        #region helper functions

        protected void ClearParent(T item)
        {
            if (item == null)
                return;
            ICollectableBase t = (item as ICollectableBase);
            if (t != null)
                t.Parent = null;
        }

        protected void SetParent(T item)
        {
            if (item == null)
                return;
            ICollectableBase t = (item as ICollectableBase);
            if (t != null)
                t.Parent = parent;
        }

        #endregion

        #region list functions

        /// <summary>
        /// Sorting only reorders the items; no Parent changes.
        /// </summary>
        public virtual void Sort(IComparer<T> comparer)
        {
            theList.Sort(0, theList.Count, comparer);
        }

        public virtual void Sort(int index, int count, IComparer<T> comparer)
        {
            theList.Sort(index, count, comparer);
        }

        /// <summary>
        /// Refreshes all items in the list.
        /// </summary>
        public virtual void Refresh(Refreshed refresh)
        {
            // Does nothing for an empty list or a null callback; otherwise each item is passed to
            // refresh in list order, with this list as sender.
            if (theList == null || theList.Count == 0)
                return;

            if (refresh != null)
            {
                foreach (T item in theList)
                {
                    refresh(this, item);
                }
            }
        }

        /// <summary>
        /// The item is stored, then parented, then the modifyer runs, so the callback sees the item
        /// already in the list with its Parent set.
        /// </summary>
        public virtual void Add(T item, InsertModifyer modifyer)
        {
            theList.Add(item);
            SetParent(item);

            if (modifyer != null)
                modifyer(this, item);
        }
        public virtual void AddRange(IEnumerable<T> collection, InsertModifyer modifyer)
        {
            // The collection is enumerated once, so the items given a parent are the ones stored.
            List<T> items = new List<T>(collection);
            theList.AddRange(items);

            foreach (T item in items)
            {
                SetParent(item);
                if (modifyer != null)
                    modifyer(this, item);
            }
        }

        public virtual void Insert(int index, T item, InsertModifyer modifyer)
        {
            theList.Insert(index, item);
            SetParent(item);

            if (modifyer != null)
                modifyer(this, item);
        }

        public virtual void InsertRange(int index, IEnumerable<T> collection, InsertModifyer modifyer)
        {
            // Copying the collection first means it is enumerated once. If index is out of range,
            // InsertRange throws before any parent is set.
            List<T> items = new List<T>(collection);
            theList.InsertRange(index, items);

            foreach (T item in items)
            {
                SetParent(item);
                if (modifyer != null)
                    modifyer(this, item);
            }
        }

        public virtual bool Remove(T item)
        {
            // Parent is cleared even when the item was not found. If the item occurs twice, one
            // occurrence is removed and its Parent is still cleared.
            bool ret = theList.Remove(item);
            ClearParent(item);
            return ret;
        }

        public virtual int RemoveAll(Predicate<T> match)
        {
			// The matches are collected before removal because RemoveAll does not hand back the
			// removed items; e.g. three matches return 3 and trigger three ClearParent calls.
			List<T> items = theList.FindAll(match);
            int ret = theList.RemoveAll(match);
            foreach (T item in items)
            {
                ClearParent(item);
            }
            return ret;
        }

        public virtual void RemoveAt(int index)
        {
            // The item is read before removal so its parent can be cleared afterwards; an invalid
            // index throws here, before the list changes.
            T item = theList[index];
            theList.RemoveAt(index);
            ClearParent(item);
        }

        public virtual void RemoveRange(int index, int count)
        {
            // GetRange captures the items first and throws on a bad range before anything is
            // removed.
            List<T> items = theList.GetRange(index, count);
            theList.RemoveRange(index, count);
            foreach (T item in items)
            {
                ClearParent(item);
            }
        }

        public virtual T[] ToArray()
        {
            return theList.ToArray();
        }
        #endregion list functions

        #region Ilist<T> functions
        public void Add(T item)
        {
            // The IList entry point runs with no InsertModifyer.
            Add(item, null);
        }

        public void Clear()
        {
            // Items that are cleared have their Parent reference cleared.
            foreach (T item in theList)
            {
                ClearParent(item);
            }
            theList.Clear();
        }

        public bool Contains(T item)
        {
            return theList.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            theList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return theList.Count; }
        }

        public bool IsReadOnly
        {
            // List<T> reports false here, so this list is never read-only.
            get { return (theList as ICollection<T>).IsReadOnly; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates the inner list directly, so changing this list during enumeration throws,
            // as with List<T>.
            return theList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return theList.GetEnumerator();
        }

        public int IndexOf(T item)
        {
            return theList.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            Insert(index, item, null);
        }

        public T this[int index]
        {
            get
            {
                return theList[index];
            }
            set
            {
                // The item being replaced has its Parent cleared.
                T old = theList[index];
                theList[index] = value;
                // The old item's parent is cleared before the new one is set, so assigning an item
                // to its own slot leaves it parented.
                ClearParent(old);
                SetParent(value);
            }
        }

        #endregion

    }
}
