using System;
using Android.Runtime;
using Java.Interop;

// Binding types of com.quavivo.aar that JSWebviewInterface, GPSTracker-era controls and
// NORNENIALinkExternalClientUserService name but that were not shipped with this part. Written
// from their callers: the Java names come from the Register signatures that refer to them.
namespace Com.Quavivo.Aar {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavivo.aar']/interface[@name='NORNENIAPluginsListener']"
	[Register ("com/quavivo/aar/NORNENIAPluginsListener", "", "Com.Quavivo.Aar.IPAMPluginsListenerInvoker")]
	public partial interface IPAMPluginsListener : IJavaObject, IJavaPeerable {
		[Register ("deviceSessionFailedWithError", "(Ljava/lang/String;)V", "GetDeviceSessionFailedWithError_Ljava_lang_String_Handler:Com.Quavivo.Aar.IPAMPluginsListenerInvoker, NORNENIABindingDroidLib")]
		void DeviceSessionFailedWithError (string? error);

		[Register ("deviceSessionFinished", "(Ljava/lang/String;)V", "GetDeviceSessionFinished_Ljava_lang_String_Handler:Com.Quavivo.Aar.IPAMPluginsListenerInvoker, NORNENIABindingDroidLib")]
		void DeviceSessionFinished (string? result);

		[Register ("webServiceFailedWithError", "(Ljava/lang/String;)V", "GetWebServiceFailedWithError_Ljava_lang_String_Handler:Com.Quavivo.Aar.IPAMPluginsListenerInvoker, NORNENIABindingDroidLib")]
		void WebServiceFailedWithError (string? error);

		[Register ("webServiceResponse", "(Lorg/json/JSONObject;)V", "GetWebServiceResponse_Lorg_json_JSONObject_Handler:Com.Quavivo.Aar.IPAMPluginsListenerInvoker, NORNENIABindingDroidLib")]
		void WebServiceResponse (global::Org.Json.JSONObject? response);
	}

	[global::Android.Runtime.Register ("com/quavivo/aar/NORNENIAPluginsListener", DoNotGenerateAcw=true)]
	internal partial class IPAMPluginsListenerInvoker : global::Java.Lang.Object, IPAMPluginsListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/NORNENIAPluginsListener", typeof (IPAMPluginsListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IPAMPluginsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate? cb_deviceSessionFailedWithError_Ljava_lang_String_;
		static Delegate GetDeviceSessionFailedWithError_Ljava_lang_String_Handler ()
		{
			if (cb_deviceSessionFailedWithError_Ljava_lang_String_ == null)
				cb_deviceSessionFailedWithError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeviceSessionFailedWithError_Ljava_lang_String_);
			return cb_deviceSessionFailedWithError_Ljava_lang_String_;
		}

		static void n_DeviceSessionFailedWithError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.IPAMPluginsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DeviceSessionFailedWithError (JNIEnv.GetString (native_error, JniHandleOwnership.DoNotTransfer));
		}

		static Delegate? cb_deviceSessionFinished_Ljava_lang_String_;
		static Delegate GetDeviceSessionFinished_Ljava_lang_String_Handler ()
		{
			if (cb_deviceSessionFinished_Ljava_lang_String_ == null)
				cb_deviceSessionFinished_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeviceSessionFinished_Ljava_lang_String_);
			return cb_deviceSessionFinished_Ljava_lang_String_;
		}

		static void n_DeviceSessionFinished_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.IPAMPluginsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DeviceSessionFinished (JNIEnv.GetString (native_result, JniHandleOwnership.DoNotTransfer));
		}

		static Delegate? cb_webServiceFailedWithError_Ljava_lang_String_;
		static Delegate GetWebServiceFailedWithError_Ljava_lang_String_Handler ()
		{
			if (cb_webServiceFailedWithError_Ljava_lang_String_ == null)
				cb_webServiceFailedWithError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WebServiceFailedWithError_Ljava_lang_String_);
			return cb_webServiceFailedWithError_Ljava_lang_String_;
		}

		static void n_WebServiceFailedWithError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.IPAMPluginsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WebServiceFailedWithError (JNIEnv.GetString (native_error, JniHandleOwnership.DoNotTransfer));
		}

		static Delegate? cb_webServiceResponse_Lorg_json_JSONObject_;
		static Delegate GetWebServiceResponse_Lorg_json_JSONObject_Handler ()
		{
			if (cb_webServiceResponse_Lorg_json_JSONObject_ == null)
				cb_webServiceResponse_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WebServiceResponse_Lorg_json_JSONObject_);
			return cb_webServiceResponse_Lorg_json_JSONObject_;
		}

		static void n_WebServiceResponse_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.IPAMPluginsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WebServiceResponse (global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_response, JniHandleOwnership.DoNotTransfer));
		}

		public unsafe void DeviceSessionFailedWithError (string? error)
		{
			const string __id = "deviceSessionFailedWithError.(Ljava/lang/String;)V";
			IntPtr native_error = JNIEnv.NewString (error);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_error);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_error);
			}
		}

		public unsafe void DeviceSessionFinished (string? result)
		{
			const string __id = "deviceSessionFinished.(Ljava/lang/String;)V";
			IntPtr native_result = JNIEnv.NewString (result);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_result);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_result);
			}
		}

		public unsafe void WebServiceFailedWithError (string? error)
		{
			const string __id = "webServiceFailedWithError.(Ljava/lang/String;)V";
			IntPtr native_error = JNIEnv.NewString (error);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_error);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_error);
			}
		}

		public unsafe void WebServiceResponse (global::Org.Json.JSONObject? response)
		{
			const string __id = "webServiceResponse.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (response);
			}
		}
	}

	// event args for com.quavivo.aar.NORNENIAPluginsListener.deviceSessionFailedWithError
	public partial class DeviceSessionFailedWithErrorEventArgs : global::System.EventArgs {
		public DeviceSessionFailedWithErrorEventArgs (string? error)
		{
			this.error = error;
		}

		string? error;
		public string? Error {
			get { return error; }
		}
	}

	// event args for com.quavivo.aar.NORNENIAPluginsListener.deviceSessionFinished
	public partial class DeviceSessionFinishedEventArgs : global::System.EventArgs {
		public DeviceSessionFinishedEventArgs (string? result)
		{
			this.result = result;
		}

		string? result;
		public string? Result {
			get { return result; }
		}
	}

	// event args for com.quavivo.aar.NORNENIAPluginsListener.webServiceFailedWithError
	public partial class WebServiceFailedWithErrorEventArgs : global::System.EventArgs {
		public WebServiceFailedWithErrorEventArgs (string? error)
		{
			this.error = error;
		}

		string? error;
		public string? Error {
			get { return error; }
		}
	}

	// event args for com.quavivo.aar.NORNENIAPluginsListener.webServiceResponse
	public partial class WebServiceResponseEventArgs : global::System.EventArgs {
		public WebServiceResponseEventArgs (global::Org.Json.JSONObject? response)
		{
			this.response = response;
		}

		global::Org.Json.JSONObject? response;
		public global::Org.Json.JSONObject? Response {
			get { return response; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/quavivo/aar/NORNENIAPluginsListenerImplementor")]
	internal sealed partial class IPAMPluginsListenerImplementor : global::Java.Lang.Object, IPAMPluginsListener {

		object sender;

		public unsafe IPAMPluginsListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			var h = JNIEnv.StartCreateInstance ("mono/com/quavivo/aar/NORNENIAPluginsListenerImplementor", __id);
			SetHandle (h, JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id);
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<DeviceSessionFailedWithErrorEventArgs>? OnDeviceSessionFailedWithErrorHandler;
		public EventHandler<DeviceSessionFinishedEventArgs>? OnDeviceSessionFinishedHandler;
		public EventHandler<WebServiceFailedWithErrorEventArgs>? OnWebServiceFailedWithErrorHandler;
		public EventHandler<WebServiceResponseEventArgs>? OnWebServiceResponseHandler;
#pragma warning restore 0649

		public void DeviceSessionFailedWithError (string? error)
		{
			var __h = OnDeviceSessionFailedWithErrorHandler;
			if (__h != null)
				__h (sender, new DeviceSessionFailedWithErrorEventArgs (error));
		}

		public void DeviceSessionFinished (string? result)
		{
			var __h = OnDeviceSessionFinishedHandler;
			if (__h != null)
				__h (sender, new DeviceSessionFinishedEventArgs (result));
		}

		public void WebServiceFailedWithError (string? error)
		{
			var __h = OnWebServiceFailedWithErrorHandler;
			if (__h != null)
				__h (sender, new WebServiceFailedWithErrorEventArgs (error));
		}

		public void WebServiceResponse (global::Org.Json.JSONObject? response)
		{
			var __h = OnWebServiceResponseHandler;
			if (__h != null)
				__h (sender, new WebServiceResponseEventArgs (response));
		}

		internal static bool __IsEmpty (IPAMPluginsListenerImplementor value)
		{
			return value.OnDeviceSessionFailedWithErrorHandler == null && value.OnDeviceSessionFinishedHandler == null
				&& value.OnWebServiceFailedWithErrorHandler == null && value.OnWebServiceResponseHandler == null;
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='NORNENIAPaymentButtonControl']"
	[global::Android.Runtime.Register ("com/quavivo/aar/NORNENIAPaymentButtonControl", DoNotGenerateAcw=true)]
	public partial class NORNENIAPaymentButtonControl : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/NORNENIAPaymentButtonControl", typeof (NORNENIAPaymentButtonControl));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected NORNENIAPaymentButtonControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='NORNENIAPaymentButtonControl.NORNENIAButtonType']"
		[global::Android.Runtime.Register ("com/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonType", DoNotGenerateAcw=true)]
		public sealed partial class NORNENIAButtonType : global::Java.Lang.Enum {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonType", typeof (NORNENIAButtonType));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal NORNENIAButtonType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonType;", "")]
			public static unsafe global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonType? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonType;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='NORNENIAPaymentButtonControl.NORNENIAButtonStyle']"
		[global::Android.Runtime.Register ("com/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonStyle", DoNotGenerateAcw=true)]
		public sealed partial class NORNENIAButtonStyle : global::Java.Lang.Enum {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonStyle", typeof (NORNENIAButtonStyle));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal NORNENIAButtonStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonStyle;", "")]
			public static unsafe global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonStyle? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonStyle;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
		}
	}

	// The callback interfaces below are only returned or held by the classes of this part; no
	// member of theirs is called, so they are bound without members.

	[global::Android.Runtime.Register ("com/quavivo/aar/FileControl", DoNotGenerateAcw=true)]
	public partial class FileControl : global::Java.Lang.Object {
		protected FileControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("com/quavivo/aar/FileControl$FileControlInterface", "", "Com.Quavivo.Aar.FileControl/IFileControlInterfaceInvoker")]
		public partial interface IFileControlInterface : IJavaObject, IJavaPeerable {
		}
	}

	[global::Android.Runtime.Register ("com/quavivo/aar/ActivityLifecycleTracker", DoNotGenerateAcw=true)]
	public partial class ActivityLifecycleTracker : global::Java.Lang.Object {
		protected ActivityLifecycleTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("com/quavivo/aar/ActivityLifecycleTracker$ActivityLifecycleTrackerInterface", "", "Com.Quavivo.Aar.ActivityLifecycleTracker/IActivityLifecycleTrackerInterfaceInvoker")]
		public partial interface IActivityLifecycleTrackerInterface : IJavaObject, IJavaPeerable {
		}
	}

	[global::Android.Runtime.Register ("com/quavivo/aar/NORNENIAWebServiceControl", DoNotGenerateAcw=true)]
	public partial class NORNENIAWebServiceControl : global::Java.Lang.Object {
		protected NORNENIAWebServiceControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("com/quavivo/aar/NORNENIAWebServiceControl$NORNENIAWebServiceControlInterface", "", "Com.Quavivo.Aar.NORNENIAWebServiceControl/IPAMWebServiceControlInterfaceInvoker")]
		public partial interface IPAMWebServiceControlInterface : IJavaObject, IJavaPeerable {
		}
	}
}
