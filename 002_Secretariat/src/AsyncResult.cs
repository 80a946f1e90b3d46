/*
 * Base for IAsyncResult objects that a derived class finishes by calling Complete once. A caller
 * blocks in End until then and gets the same object back, typed.
 */
using System;
using System.Threading;

namespace Secretariat
{
    /// <summary>The IAsyncResult base of the instance store's results: completes once, then End returns it.</summary>
    public abstract class AsyncResult : IAsyncResult
    {
        readonly AsyncCallback callback;
        readonly object state;
        readonly ManualResetEvent waitHandle = new ManualResetEvent(false);
        bool completedSynchronously;
        volatile bool isCompleted;

        protected AsyncResult(AsyncCallback callback, object state)
        {
            this.callback = callback;
            this.state = state;
        }

        public object AsyncState { get { return state; } }
        public WaitHandle AsyncWaitHandle { get { return waitHandle; } }
        public bool CompletedSynchronously { get { return completedSynchronously; } }
        public bool IsCompleted { get { return isCompleted; } }

        protected void Complete(bool completedSynchronously)
        {
            if (isCompleted) throw new InvalidOperationException("AsyncResult completed twice.");
            this.completedSynchronously = completedSynchronously;
            isCompleted = true;
            // The handle is set before the callback runs, so a callback that calls End on this
            // result returns at once instead of blocking.
            waitHandle.Set();
            if (callback != null) callback(this);
        }

        protected static TAsyncResult End<TAsyncResult>(IAsyncResult result) where TAsyncResult : AsyncResult
        {
            TAsyncResult r = result as TAsyncResult;
            // A result of another type, or null, throws here rather than waiting on a handle this
            // class does not own.
            if (r == null) throw new ArgumentException("Wrong IAsyncResult.", "result");
            r.AsyncWaitHandle.WaitOne();
            return r;
        }
    }
}
