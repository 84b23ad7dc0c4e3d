/*
 * Adapts Java media-upload callbacks to .NET event handlers. Each of the four callback methods
 * reads its matching handler field and, if it is set, invokes it with the stored sender and
 * wrapped arguments. If the field is null, the callback is silently ignored. Callers assign the
 * handler fields after construction.
 */
using System;
using Com.Twilio.Util;
using Android.Runtime;

namespace Twilio.Conversations
{
    [Register("mono/com/twilio/conversations/MediaUploadListenerImplementor")]
	sealed class IMediaUploadListenerImplementor : Java.Lang.Object, IMediaUploadListener {
		object sender;

		/// <summary>
		/// Creates the Java peer through its no-argument constructor and takes ownership of the
		/// local reference. It keeps the sender so handlers receive that object rather than this
		/// adapter.
		/// </summary>
		public IMediaUploadListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/conversations/MediaUploadListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef) 
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}
		
#pragma warning disable 0169
		public EventHandler<CompletedEventArgs> OnCompletedHandler;
#pragma warning restore 0169

        public void OnCompleted (string mediaSid)
		{
            // Reading the field into a local first means a handler cleared concurrently between
            // the null check and the call is never invoked as null.
            var handler = this.OnCompletedHandler;
			if (handler != null) 
            {
                handler(this.sender, new CompletedEventArgs(mediaSid));
            }
		}
		
#pragma warning disable 0169
		public EventHandler<FailedEventArgs> OnFailedHandler;
#pragma warning restore 0169

		public void OnFailed (ErrorInfo errorInfo)
		{
			var handler = this.OnFailedHandler;
			if (handler != null) 
            {
                handler(this.sender, new FailedEventArgs(errorInfo));
            }

		}

#pragma warning disable 0169
		public EventHandler<ProgressEventArgs> OnProgressHandler;
#pragma warning restore 0169

		public void OnProgress (long bytesSent)
		{
			var handler = this.OnProgressHandler;
			if (handler != null) 
            {
                handler(this.sender, new ProgressEventArgs(bytesSent));
            }
		}
		
#pragma warning disable 0169
		public EventHandler OnStartedHandler;
#pragma warning restore 0169

		public void OnStarted ()
		{
			var handler = this.OnStartedHandler;
			if (handler != null) {
                handler(this.sender, new EventArgs());
            }
		}

        /// <summary>
        /// True only when all four handler fields are null.
        /// </summary>
        internal static bool __IsEmpty (IMediaUploadListenerImplementor value)
		{
			return value.OnCompletedHandler == null && value.OnFailedHandler == null && value.OnProgressHandler == null && value.OnStartedHandler == null;
		}
	}
}
