using Android.Runtime;
using System.Threading.Tasks;
using Com.Twilio.Util;

namespace Twilio.Conversations
{
    /// <summary>
    /// <see href="https://www.twilio.com/docs/conversations/javascript/twiliocallbacklistener">Twilio CallbackListener</see>
    /// Async version of <see cref="CallbackListener{T}">CallbackListener&lt;T&gt;<see/>
    /// Accepts completion of asynchronous result that is retrieved when
    /// the call has been completed.
    /// Includes methods that provide callbacks when the <c>result</c> is successfully created and whe 
    /// if fails with an error <c>ErrorInfo</c>.
    /// </summary>
    public class AsyncCallbackListener<T> : CallbackListener<T> where T : class, IJavaObject
    {
        /// <summary>
        /// Called when the call completed successfully.
        /// </summary>
        /// <param name="result"></param>
        public override void OnSuccess(T result)
        {
            // TrySetResult ignores any callback after the first, so a repeated or late callback
            // cannot throw.
            _tcs.TrySetResult(result);

        }

        /// <summary>
        /// This method is called when the call fails.
        /// </summary>
        /// <param name="errorInfo"></param>
        public override void OnError(ErrorInfo errorInfo)
        {
            // Wraps the SDK error so awaiting code gets a TwilioException; ignored if the task has
            // already completed.
            _tcs.TrySetException(new TwilioException(errorInfo));
        }

        /// <summary>
        /// Holds the result of the Async details.
        /// </summary>
        /// <returns>The details task.</returns>
        public Task<T> GetResultAsync()
        {
            // The same task is returned on every call; each listener instance completes at most
            // once, so use a new one per request.
            return _tcs.Task;
        }

        /// <summary>
        /// One completion source per listener; it is never reset.
        /// </summary>
        readonly TaskCompletionSource<T> _tcs = new TaskCompletionSource<T>();
    }
}
