/*
 * Carries the result object from a CallbackListener success callback to managed event handlers; it
 * may be null.
 */
using Com.Twilio.Util;
using Java.Lang;
using System;

namespace Twilio.Conversations {
	public class SuccessEventArgs : global::System.EventArgs {

		public SuccessEventArgs (global::Java.Lang.Object? p0)
		{
			this.p0 = p0;
		}

		global::Java.Lang.Object? p0;
		public global::Java.Lang.Object? P0 {
			get { return p0; }
		}
	}
}
