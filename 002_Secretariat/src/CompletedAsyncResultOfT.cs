/*
 * Carries a value through the Begin/End pattern for work that is already done. The constructor
 * stores the data and completes, and End hands the data back.
 */
using System;

namespace Secretariat
{
    class CompletedAsyncResult<T> : AsyncResult
    {
        private readonly T data;

        public CompletedAsyncResult(T data, AsyncCallback callback, object state) : base(callback, state)
        {
            this.data = data;
            Complete(true);
        }

        public static T End(IAsyncResult result)
        {
            CompletedAsyncResult<T> completedResult = End<CompletedAsyncResult<T>>(result);
            return completedResult.data;
        }
    }
}
