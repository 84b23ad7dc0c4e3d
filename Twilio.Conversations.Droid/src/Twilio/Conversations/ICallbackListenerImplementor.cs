/*
 * Turns CallbackListener callbacks into .NET event handler calls: constructing it creates a Java
 * listener object bound to this instance, and each callback from Java invokes the matching handler
 * with the stored sender and new event args.
 */
using Android.Runtime;
using Com.Twilio.Util;
using Java.Lang;
using System;

namespace Twilio.Conversations {
	[global::Android.Runtime.Register ("mono/com/twilio/conversations/CallbackListenerImplementor")]
	internal sealed class ICallbackListenerImplementor : global::Java.Lang.Object, global::Twilio.Conversations.ICallbackListener {

		/// <summary>
		/// True when neither handler is set, which lets a caller tell that the listener no longer
		/// carries any subscriber.
		/// </summary>
		internal static bool __IsEmpty (ICallbackListenerImplementor value)
		{
			return value.OnErrorHandler == null && value.OnSuccessHandler == null;
		}

		object sender;

		public ICallbackListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/conversations/CallbackListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java no-argument constructor call started in the base initializer,
			// binding the new Java object to this instance.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<CallbackListenerErrorEventArgs> OnErrorHandler;
		public void OnError (global::Com.Twilio.Util.ErrorInfo? errorInfo)
		{
			// The handler is copied to a local before the null check, so a handler removed between
			// the check and the call cannot cause a null invocation.
			var __h = OnErrorHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.CallbackListenerErrorEventArgs (errorInfo));
		}

		public EventHandler<SuccessEventArgs> OnSuccessHandler;
		public void OnSuccess (global::Java.Lang.Object p0)
		{
			var __h = OnSuccessHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.SuccessEventArgs (p0));
		}
	}
}
