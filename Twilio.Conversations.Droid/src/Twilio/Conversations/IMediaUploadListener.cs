/*
 * Binds a Java media-upload callback interface into .NET, so a .NET object can receive the start,
 * byte-progress, completion-identifier and error notifications.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations
{
    /// <summary>
    /// Maps this interface to the named Java type; the third argument names the invoker class that
    /// wraps Java-side implementations.
    /// </summary>
    [Register("com/twilio/conversations/MediaUploadListener", "", "Twilio.Conversations.IMediaUploadListenerInvoker")]
    public interface IMediaUploadListener : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("onCompleted", "(Ljava/lang/String;)V", "GetOnCompleted_Ljava_lang_String_Handler:Twilio.Conversations.IMediaUploadListenerInvoker, Twilio.Conversations.Droid")]
        void OnCompleted(string mediaSid);

        [Register("onFailed", "(Lcom/twilio/util/ErrorInfo;)V", "GetOnFailed_Lcom_twilio_util_ErrorInfo_Handler:Twilio.Conversations.IMediaUploadListenerInvoker, Twilio.Conversations.Droid")]
        void OnFailed(Com.Twilio.Util.ErrorInfo errorInfo);

        /// <summary>
        /// The JNI signature (J)V takes one Java long and returns nothing, which matches the C#
        /// long parameter.
        /// </summary>
        [Register("onProgress", "(J)V", "GetOnProgress_JHandler:Twilio.Conversations.IMediaUploadListenerInvoker, Twilio.Conversations.Droid")]
        void OnProgress(long bytesSent);

        [Register("onStarted", "()V", "GetOnStartedHandler:Twilio.Conversations.IMediaUploadListenerInvoker, Twilio.Conversations.Droid")]
        void OnStarted();
    }
}
