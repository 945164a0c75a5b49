using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Sde;

namespace ProjectSally.Sde.ModelObject
{
    using Model = Brimeto.Sde.Model;

    /// <summary>
    /// Keeps the bag and the native list in step; every change goes through the mutex so both stay
    /// the same.
    /// </summary>
    public class ClientModelList : ConcurrentBag<Model>
    {
        Brimeto.Sde.List _sdeList = new Brimeto.Sde.List();

        public List SdeList
        {
            get => _sdeList;
        }

        Mutex _mutexListAccess = new Mutex();

        /// <summary>
        /// Hides the bag's Add, so a call through a ConcurrentBag reference bypasses the native
        /// list.
        /// </summary>
        public new void Add(Model model)
        {
            _mutexListAccess.WaitOne();

            base.Add(model);
            _sdeList.Add(model);

            _mutexListAccess.ReleaseMutex();
        }

        /// <summary>
        /// Index order follows the bag's enumeration, which is not insertion order, and the cost is
        /// linear in the index.
        /// </summary>
        public Model Get(int index)
        {
            _mutexListAccess.WaitOne();

            try
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException("Index must be between 0 and count!");

                var e = GetEnumerator();
                e.MoveNext();

                for (int i = 0; i < index; ++i)
                {
                    e.MoveNext();
                }

                return e.Current;
            }
            finally
            {
                _mutexListAccess.ReleaseMutex();
            }
        }

        /// <summary>
        /// TryTake overwrites model with whichever item it takes, so that item, not the one passed
        /// in, leaves both collections.
        /// </summary>
        public void Remove(Model model)
        {
            _mutexListAccess.WaitOne();

            TryTake(out model);
            _sdeList.Remove(model);

            _mutexListAccess.ReleaseMutex();
        }

        /// <summary>
        /// Hides the base Clear and empties both collections together.
        /// </summary>
        public void Clear()
        {
            _mutexListAccess.WaitOne();

            while (!IsEmpty)
            {
                TryTake(out Model m);
            }

            _sdeList.Clear();

            _mutexListAccess.ReleaseMutex();
        }
    }
}
