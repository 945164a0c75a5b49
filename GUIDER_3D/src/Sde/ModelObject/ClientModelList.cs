/*
 * Keeps a bag of models and a parallel SDE list in step, so the same models can be read by index
 * here and handed to the renderer through SdeList. Every public method takes one Mutex for its
 * whole body. That means an add, a lookup, a removal or a clear never interleaves with another one
 * through these methods.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Sde;

namespace ProjectSally.Sde.ModelObject
{
    using Model = Brimeto.Sde.Model;

    public class ClientModelList : ConcurrentBag<Model>
    {
        Brimeto.Sde.List _sdeList = new Brimeto.Sde.List();

        public List SdeList
        {
            get => _sdeList;
        }

        /// <summary>
        /// A Mutex has to be released on the thread that acquired it, so each method waits on it
        /// and releases it within a single call.
        /// </summary>
        Mutex _mutexListAccess = new Mutex();

        public new void Add(Model model)
        {
            _mutexListAccess.WaitOne();

            base.Add(model);
            _sdeList.Add(model);

            _mutexListAccess.ReleaseMutex();
        }

        public Model Get(int index)
        {
            _mutexListAccess.WaitOne();

            try
            {
                // For example, with Count 3 the valid indexes are 0 to 2, and 3 throws.
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException("Index must be between 0 and count!");

                // ConcurrentBag enumerates a snapshot in no guaranteed insertion order, so the
                // index counts positions in that snapshot. The first MoveNext lands on element 0,
                // and the loop then advances index more times.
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
        /// Takes every item out of the bag and puts back all but the first one equal to model, so
        /// the model passed in leaves both collections.
        /// </summary>
        public void Remove(Model model)
        {
            _mutexListAccess.WaitOne();

            var kept = new List<Model>();
            bool removed = false;
            while (TryTake(out Model taken))
            {
                if (!removed && Equals(taken, model))
                    removed = true;
                else
                    kept.Add(taken);
            }
            foreach (var k in kept)
                base.Add(k);
            // The SDE list is asked to remove the model whether or not the bag held it.
            _sdeList.Remove(model);

            _mutexListAccess.ReleaseMutex();
        }

        public void Clear()
        {
            _mutexListAccess.WaitOne();

            // Items are taken one at a time until the bag reports empty. Each taken item is
            // discarded.
            while (!IsEmpty)
            {
                TryTake(out Model m);
            }

            _sdeList.Clear();

            _mutexListAccess.ReleaseMutex();
        }
    }
}
