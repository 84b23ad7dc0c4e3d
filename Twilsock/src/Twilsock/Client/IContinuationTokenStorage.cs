/*
 * Declares a managed binding for a Java interface that holds one read-write string, the
 * continuation token. Its getter and setter map to the Java getContinuationToken and
 * setContinuationToken methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Twilsock.Client
{
    [Register("com/twilio/twilsock/client/ContinuationTokenStorage", "", "Com.Twilio.Twilsock.Client.IContinuationTokenStorageInvoker")]
    public interface IContinuationTokenStorage : IJavaObject, IDisposable, IJavaPeerable
    {
        string ContinuationToken
        {
            [Register("getContinuationToken", "()Ljava/lang/String;", "GetGetContinuationTokenHandler:Com.Twilio.Twilsock.Client.IContinuationTokenStorageInvoker, Twilsock")]
            get;
            // The third Register argument of each accessor names a handler on the invoker type, so
            // these strings must stay in step with that type's handler names.
            [Register("setContinuationToken", "(Ljava/lang/String;)V", "GetSetContinuationToken_Ljava_lang_String_Handler:Com.Twilio.Twilsock.Client.IContinuationTokenStorageInvoker, Twilsock")]
            set;
        }
    }
}
