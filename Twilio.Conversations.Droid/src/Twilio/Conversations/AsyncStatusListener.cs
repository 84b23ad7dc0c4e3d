using System;
using System.Threading.Tasks;
using Android.Runtime;
using Com.Twilio.Util;

namespace Twilio.Conversations
{
    /// <summary>
    /// <see href="https://www.twilio.com/docs/api/rest/statuslistener">Twilio StatusListener</see>
    /// </summary>
    public class AsyncStatusListener : Java.Lang.Object, IStatusListener
    {
        /// <summary>
        ///  Completed asynchronous result retrieved when the call has been completed.
        /// </summary>
        public Task Task => _tcs.Task;

        #region IStatusListener implementation

        /// <summary>
        /// The bool result is a placeholder, since the task is exposed only as a non-generic Task.
        /// </summary>
        void IStatusListener.OnSuccess()
        {
            _tcs.TrySetResult(true);
        }

        void IStatusListener.OnError(ErrorInfo errorInfo)
        {
            // TrySetException keeps a second or late callback from throwing once the task has
            // completed.
            _tcs.TrySetException(new TwilioException(errorInfo));
        }

        #endregion

        /// <summary>
        /// A new listener is needed for each operation because this task completes once and is
        /// never reset.
        /// </summary>
        readonly TaskCompletionSource<bool> _tcs = new TaskCompletionSource<bool>();
    }
}
