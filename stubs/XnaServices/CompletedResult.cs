// Stand-in: the IAsyncResult that the Xbox guide and storage calls hand back.
using System;
using System.Threading;

namespace Microsoft.Xna.Framework
{
    internal class CompletedResult : IAsyncResult
    {
        readonly ManualResetEvent done = new ManualResetEvent(false);

        public CompletedResult(object state, object value = null)
        {
            AsyncState = state;
            Value = value;
        }

        public object Value;
        public object AsyncState { get; private set; }
        public WaitHandle AsyncWaitHandle { get { return done; } }
        public bool CompletedSynchronously { get; private set; }
        public bool IsCompleted { get; private set; }

        public void Complete(AsyncCallback callback, object value, bool synchronously)
        {
            Value = value;
            CompletedSynchronously = synchronously;
            IsCompleted = true;
            done.Set();
            if (callback != null)
                callback(this);
        }
    }
}
