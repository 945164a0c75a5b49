using System;
using System.Collections.Generic;
using System.Threading;

namespace Melvovex.NET.Extension
{
    /// <summary>
    /// Work item handed to the DoWork handlers.
    /// </summary>
    public class ProcessingQueueEventArgs<T> : EventArgs
    {
        public T Work { get; private set; }

        public ProcessingQueueEventArgs(T work)
        {
            Work = work;
        }
    }

    /// <summary>
    /// Queue worked off one item at a time, in order, on a background thread: each queued item
    /// is handed to the DoWork handlers. WaitForIdle blocks until the queue is empty and no item
    /// is being worked on.
    /// </summary>
    public class ProcessingQueue<T>
    {
        private readonly Queue<T> _queue = new Queue<T>();
        private readonly object _lock = new object();
        private bool _working;

        public event EventHandler<ProcessingQueueEventArgs<T>> DoWork;

        public void QueueForWork(T work)
        {
            lock (_lock)
            {
                _queue.Enqueue(work);
                if (_working)
                    return;
                _working = true;
            }
            ThreadPool.QueueUserWorkItem(_ => Run());
        }

        public void WaitForIdle()
        {
            lock (_lock)
            {
                while (_working)
                    Monitor.Wait(_lock);
            }
        }

        private void Run()
        {
            while (true)
            {
                T work;
                lock (_lock)
                {
                    if (_queue.Count == 0)
                    {
                        _working = false;
                        Monitor.PulseAll(_lock);
                        return;
                    }
                    work = _queue.Dequeue();
                }
                try
                {
                    DoWork?.Invoke(this, new ProcessingQueueEventArgs<T>(work));
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
        }
    }
}
