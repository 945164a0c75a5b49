// Stand-in for the maker's SSI SDK (Brimeto.Ssi): runs the work behind the SDK's Begin/End method pairs.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Ssi
{
    public static class AsyncOperation
    {
        /// <summary>Runs the work on the thread pool; the callback gets the task, whose AsyncState is the given state.</summary>
        public static IAsyncResult Begin(Action work, AsyncCallback callback, object state)
        {
            var task = Task.Factory.StartNew(_ => work(), state, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
            if (callback != null)
                task.ContinueWith(t => callback(t), TaskScheduler.Default);
            return task;
        }

        public static IAsyncResult Begin<T>(Func<T> work, AsyncCallback callback, object state)
        {
            var task = Task.Factory.StartNew(_ => work(), state, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
            if (callback != null)
                task.ContinueWith(t => callback(t), TaskScheduler.Default);
            return task;
        }

        /// <summary>Waits for the work to end and throws what it threw.</summary>
        public static void End(IAsyncResult asyncResult)
        {
            ((Task)asyncResult).GetAwaiter().GetResult();
        }

        public static T End<T>(IAsyncResult asyncResult)
        {
            return ((Task<T>)asyncResult).GetAwaiter().GetResult();
        }
    }
}
