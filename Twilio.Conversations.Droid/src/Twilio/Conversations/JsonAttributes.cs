using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.conversations']/class[@name='Attributes']"
	// Renamed from Attributes so it does not clash with System.Attribute usage in C#.
	[global::Android.Runtime.Register ("com/twilio/conversations/Attributes", DoNotGenerateAcw=true)]
	public sealed partial class JsonAttributes : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Attributes", typeof (JsonAttributes));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal JsonAttributes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe JsonAttributes (global::Org.Json.JSONObject? jsonObject) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/json/JSONObject;)V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (jsonObject);
			}
		}

		public unsafe global::Org.Json.JSONObject? JSONObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='Attributes']/method[@name='getJSONObject' and count(parameter)=0]"
			[Register ("getJSONObject", "()Lorg/json/JSONObject;", "")]
			get {
				const string __id = "getJSONObject.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
