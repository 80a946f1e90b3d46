/*
 * Presents an operation that finished before it began as an IAsyncResult, marking it complete
 * during construction.
 */
using System;
using System.Threading;

namespace Secretariat
{
    public class CompletedAsyncResult : AsyncResult
    {
        private static AsyncCallback asyncCompletedWrapperCallback;
        private readonly AsyncCallback callback;
        private bool completedSynchronously;
        private bool endCalled;
        private Exception exception;
        private bool isCompleted;
        private readonly object state;
        private readonly object thisLock;
        private ManualResetEvent manualResetEvent;
        AsyncCompletion nextAsyncCompletion;

        /// <summary>
        /// Hides the base property with a non-virtual one that returns the same value.
        /// </summary>
        public object AsyncState
        {
            get
            {
                return base.AsyncState;
            }
        }

        /// <summary>
        /// Complete(true) runs inside the constructor, so the result is already finished when the
        /// caller receives it.
        /// </summary>
        public CompletedAsyncResult(AsyncCallback cb, object st) : base(cb, st)
        {
            Complete(true);
        }
        /// <summary>
        /// Delegates to the base generic End, typed as this class.
        /// </summary>
        public static void End(IAsyncResult result)
        {
            CompletedAsyncResult.End<CompletedAsyncResult>(result);
        }
    }
}
