/*
 * Base for handle owners: the subclass passes a native pointer plus its delete function, and
 * Dispose or the finalizer calls that function once, then zeroes the pointer.
 */
using System;

namespace RWCXWrapper
{
    public abstract class Wrapper : IDisposable
    {
        readonly Action<IntPtr> _deleteFunction;

        public IntPtr Ptr
        {
            get; private set;
        }

        protected Wrapper(IntPtr intPtr, Action<IntPtr> deleteFunction)
        {
            _deleteFunction = deleteFunction;
            Ptr = intPtr;
        }

        void ReleaseUnmanagedResources()
        {
            // The zero check makes repeated Dispose calls do nothing after the first.
            if (Ptr != IntPtr.Zero)
            {
                _deleteFunction(Ptr);
                Ptr = IntPtr.Zero;
            }
        }

        public void Dispose()
        {
            lock (this)
            {
                ReleaseUnmanagedResources();
                GC.SuppressFinalize(this);
            }
        }

        ~Wrapper()
        {
            Dispose();
        }
    }
}
