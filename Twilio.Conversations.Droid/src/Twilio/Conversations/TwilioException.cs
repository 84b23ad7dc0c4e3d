using System;
using Com.Twilio.Util;

namespace Twilio.Conversations
{
    /// <summary>
    /// Thrown from the task-based wrappers (AsyncCallbackListener, AsyncStatusListener) when the
    /// SDK reports an error; the SDK's ErrorInfo is kept.
    /// </summary>
    public class TwilioException : Exception
    {
        public TwilioException(ErrorInfo errorInfo)
            : base(errorInfo?.Message)
        {
            ErrorInfo = errorInfo;
        }

        public ErrorInfo ErrorInfo { get; }
    }

    public static class Utils
    {
        /// <summary>
        /// Cancels the Java token when the .NET token is cancelled; dispose the result to stop.
        /// </summary>
        public static IDisposable CancelWith(ICancellationToken token, System.Threading.CancellationToken cancellationToken)
        {
            return cancellationToken.Register(() => token?.Cancel());
        }
    }
}
