using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    /// <summary>
    /// Runs the work behind the Begin/End method pairs of the interfaces on the thread pool.
    /// </summary>
    internal static class AsyncCall
    {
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

        /// <summary>
        /// Waits for the work and throws what it threw, not wrapped.
        /// </summary>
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
