/*
 * Carries the ErrorInfo from a CallbackListener error callback to managed event handlers; the
 * value may be null.
 */
using Com.Twilio.Util;
using Java.Lang;
using System;

namespace Twilio.Conversations {
	public class CallbackListenerErrorEventArgs : global::System.EventArgs {

		public CallbackListenerErrorEventArgs (global::Com.Twilio.Util.ErrorInfo? errorInfo)
		{
			this.errorInfo = errorInfo;
		}

		global::Com.Twilio.Util.ErrorInfo? errorInfo;
		public global::Com.Twilio.Util.ErrorInfo? ErrorInfo {
			get { return errorInfo; }
		}
	}
}
