/*
 * Declares the managed view of a Java cancellation token; its single operation, Cancel, is
 * dispatched to Java through the invoker type named in the Register attribute.
 */
using System;
using System.Threading;
using Android.Runtime;

namespace Twilio.Conversations
{
    [Android.Runtime.Register("com/twilio/conversations/CancellationToken", "", "Twilio.Conversations.ICancellationTokenInvoker")]
    public interface ICancellationToken : Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
        [Android.Runtime.Register ("cancel", "()V", "GetCancelHandler:Twilio.Conversations.ICancellationTokenInvoker, Twilio.Conversations.Droid")]
        void Cancel ();
    }
}
