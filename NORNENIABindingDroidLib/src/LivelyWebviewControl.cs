/*
 * Exposes a Java class, its nested callback interface and its nested bridge class to managed code
 * through JNI peer objects, each managed member forwarding to the Java member with the same name
 * and JNI signature. Outgoing calls resolve their targets through a static per-class
 * JniPeerMembers cache (or, in the invoker, through method IDs cached per instance), turning
 * object arguments into raw handles and strings into temporary local Java strings. Incoming calls
 * from Java reach managed overrides through the static n_ callbacks, which the runtime finds by
 * the handler names in the Register attributes. Every instance member works on the peer's Handle,
 * so an instance must be constructed or wrapped around an existing Java object before use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='LivelyWebviewControl']"
	[Register ("com/quavivo/aar/LivelyWebviewControl", DoNotGenerateAcw=true)]
	public class LivelyWebviewControl : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='LivelyWebviewControl']/constructor[@name='LivelyWebviewControl' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.quavivo.aar.PASystem']]"
		[Register (".ctor", "(Landroid/app/Activity;Lcom/quavivo/aar/PASystem;)V", "")]
		public unsafe LivelyWebviewControl (global::Android.App.Activity context, global::Com.Quavivo.Aar.PASystem targetSystem)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java object is already bound to this peer, so creating
			// another one would leave two Java objects for one managed object; the constructor
			// returns without touching Java.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Construction runs in two steps around SetHandle: StartCreateInstance creates the
			// Java object for this signature and runtime type, the handle is bound, then
			// FinishCreateInstance completes construction with the same arguments, so the managed
			// peer is already registered when construction finishes.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument is passed to Java as a null reference (IntPtr.Zero)
				// rather than throwing here; any null check belongs to the Java constructor.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((targetSystem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) targetSystem).Handle);
				// Passing the runtime type rather than LivelyWebviewControl lets a managed
				// subclass be created as its own Java type instead of the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Lcom/quavivo/aar/PASystem;)V", ((object) this).GetType (), __args);
				// TransferLocalRef hands the returned local reference to the peer, which takes
				// ownership of it, so it must not be deleted here as well.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Lcom/quavivo/aar/PASystem;)V", this, __args);
			} finally {
				// The raw handles in __args do not keep their managed wrappers alive; KeepAlive
				// holds context and targetSystem until the Java call has returned, so a collection
				// cannot release them mid-call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (targetSystem);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='LivelyWebviewControl']/field[@name='livelyInterfaceDelegate']"
		[Register ("livelyInterfaceDelegate")]
		public global::Com.Quavivo.Aar.LivelyWebviewControl.ILivelyWebviewControlInterface LivelyInterfaceDelegate {
			// Reads the Java field by its name plus type descriptor; the local reference returned
			// is handed to GetObject, which returns the existing managed peer or wraps the object
			// in the interface invoker, and gives null when the field is null.
			get {
				const string __id = "livelyInterfaceDelegate.Lcom/quavivo/aar/LivelyWebviewControl$LivelyWebviewControlInterface;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.LivelyWebviewControl.ILivelyWebviewControlInterface> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "livelyInterfaceDelegate.Lcom/quavivo/aar/LivelyWebviewControl$LivelyWebviewControlInterface;";
				// ToLocalJniHandle makes a fresh local reference (zero for null, which clears the
				// field); SetValue does not take ownership, so the finally block deletes it
				// whether or not the write succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='LivelyWebviewControl']/field[@name='norneniaWebview']"
		[Register ("norneniaWebview")]
		public global::Android.Webkit.WebView? NorneniaWebview {
			// Same read path as LivelyInterfaceDelegate, but the result is wrapped as a WebView
			// peer and may be null when the Java field has not been assigned.
			get {
				const string __id = "norneniaWebview.Landroid/webkit/WebView;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "norneniaWebview.Landroid/webkit/WebView;";
				// As in the delegate setter, the temporary local reference is released in finally
				// so repeated writes do not use up JNI local reference slots.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared by all instances, this caches the JNI class reference and the field and method
		/// IDs, keyed by the "name.signature" strings used in this class; it is created once when
		/// the type is initialised.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/LivelyWebviewControl", typeof (LivelyWebviewControl));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared cache makes every instance resolve members against the same Java
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the bound Java class and its managed type, which
		/// the runtime compares with an instance's actual type when it chooses how to dispatch
		/// calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this peer
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected LivelyWebviewControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate for Java-to-managed calls of launchWebview, created only once on first request
		/// and then reused, so the same native entry point is returned each time.
		/// </summary>
		static Delegate? cb_launchWebview_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on LaunchWebview; the runtime calls it when a managed
		/// subclass overrides LaunchWebview, so that Java calls to launchWebview reach the
		/// override.
		/// </summary>
		static Delegate GetLaunchWebview_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_Handler ()
		{
			if (cb_launchWebview_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_ == null)
				cb_launchWebview_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LaunchWebview_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_);
			return cb_launchWebview_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_;
		}

		/// <summary>
		/// Entry point for Java calls: each handle is wrapped with DoNotTransfer because the JNI
		/// caller owns those local references, then the virtual method runs, so a managed override
		/// is what executes. The null-forgiving operators only silence warnings; a null from Java
		/// arrives as null.
		/// </summary>
		static void n_LaunchWebview_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configs)
		{
			LivelyWebviewControl __this = global::Java.Lang.Object.GetObject<LivelyWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Quavivo.Aar.NORNENIAConfigurations? configs = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAConfigurations> (native_configs, JniHandleOwnership.DoNotTransfer);
			__this.LaunchWebview (context!, configs!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='LivelyWebviewControl']/method[@name='launchWebview' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.quavivo.aar.NORNENIAConfigurations']]"
		[Register ("launchWebview", "(Landroid/app/Activity;Lcom/quavivo/aar/NORNENIAConfigurations;)V", "GetLaunchWebview_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_Handler")]
		public virtual unsafe void LaunchWebview (global::Android.App.Activity context, global::Com.Quavivo.Aar.NORNENIAConfigurations configs)
		{
			// Object arguments are passed by their existing handles, so no references are created
			// here and none need deleting; the finally block only keeps the wrappers alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((configs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configs).Handle);
				// When the instance's runtime type is a managed subclass, InvokeVirtualVoidMethod
				// calls the Java method non-virtually, so an override that calls base reaches the
				// Java implementation instead of looping back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("launchWebview.(Landroid/app/Activity;Lcom/quavivo/aar/NORNENIAConfigurations;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (configs);
			}
		}

		/// <summary>
		/// Same lazy, create-once callback cache as for launchWebview, here for the parameterless
		/// removeNORNENIACustomView.
		/// </summary>
		static Delegate? cb_removeNORNENIACustomView;
		#pragma warning disable 0169
		static Delegate GetRemoveNORNENIACustomViewHandler ()
		{
			if (cb_removeNORNENIACustomView == null)
				cb_removeNORNENIACustomView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveNORNENIACustomView);
			return cb_removeNORNENIACustomView;
		}

		/// <summary>
		/// Only the receiver needs converting; DoNotTransfer leaves the caller's reference
		/// untouched before the virtual call runs.
		/// </summary>
		static void n_RemoveNORNENIACustomView (IntPtr jnienv, IntPtr native__this)
		{
			LivelyWebviewControl __this = global::Java.Lang.Object.GetObject<LivelyWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveNORNENIACustomView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='LivelyWebviewControl']/method[@name='removeNORNENIACustomView' and count(parameter)=0]"
		[Register ("removeNORNENIACustomView", "()V", "GetRemoveNORNENIACustomViewHandler")]
		public virtual unsafe void RemoveNORNENIACustomView ()
		{
			// The method takes no arguments, so null is passed instead of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeNORNENIACustomView.()V", this, null);
		}

		/// <summary>
		/// The third Register value names the invoker class, which the runtime uses to wrap a Java
		/// object implementing this interface when no managed peer exists for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/quavivo/aar/LivelyWebviewControl$LivelyWebviewControlInterface", "", "Com.Quavivo.Aar.LivelyWebviewControl/ILivelyWebviewControlInterfaceInvoker")]
		public interface ILivelyWebviewControlInterface : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{

			/// <summary>
			/// Each handler string holds the method name, the type and the assembly, because the
			/// handler lives in the invoker rather than in the interface.
			/// </summary>
			[global::Android.Runtime.Register ("didClickCancel", "()V", "GetDidClickCancelHandler:Com.Quavivo.Aar.LivelyWebviewControl/ILivelyWebviewControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidClickCancel ();

			[global::Android.Runtime.Register ("didFailWithError", "(Ljava/lang/String;)V", "GetDidFailWithError_Ljava_lang_String_Handler:Com.Quavivo.Aar.LivelyWebviewControl/ILivelyWebviewControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidFailWithError (string p0);

			[global::Android.Runtime.Register ("didFinishDeviceSession", "(Ljava/lang/String;)V", "GetDidFinishDeviceSession_Ljava_lang_String_Handler:Com.Quavivo.Aar.LivelyWebviewControl/ILivelyWebviewControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidFinishDeviceSession (string p0);

			[global::Android.Runtime.Register ("didReceiveMessage", "(Landroid/webkit/WebView;Ljava/lang/String;)V", "GetDidReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_Handler:Com.Quavivo.Aar.LivelyWebviewControl/ILivelyWebviewControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidReceiveMessage (global::Android.Webkit.WebView p0, string p1);

			[global::Android.Runtime.Register ("shouldOverrideUrlLoading", "(Landroid/webkit/WebView;Landroid/webkit/WebResourceRequest;)V", "GetShouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Handler:Com.Quavivo.Aar.LivelyWebviewControl/ILivelyWebviewControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void ShouldOverrideUrlLoading (global::Android.Webkit.WebView p0, global::Android.Webkit.IWebResourceRequest p1);
		}

		/// <summary>
		/// Wraps a Java object that implements the interface in Java; every call looks up its
		/// method ID on the object's own class and invokes it on Handle.
		/// </summary>
		[global::Android.Runtime.Register ("com/quavivo/aar/LivelyWebviewControl$LivelyWebviewControlInterface", DoNotGenerateAcw=true)]
		internal class ILivelyWebviewControlInterfaceInvoker : global::Java.Lang.Object, ILivelyWebviewControlInterface {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/LivelyWebviewControl$LivelyWebviewControlInterface", typeof (ILivelyWebviewControlInterfaceInvoker));
			/// <summary>
			/// Per-instance global reference to the wrapped object's concrete Java class, used for
			/// method lookups and as ThresholdClass; released in Dispose.
			/// </summary>
			IntPtr class_ref;
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static ILivelyWebviewControlInterface? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ILivelyWebviewControlInterface> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object does not implement the
			/// interface is rejected with InvalidCastException before any peer is created for it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.quavivo.aar.LivelyWebviewControl.LivelyWebviewControlInterface"));
				return handle;
			}

			/// <summary>
			/// The global class reference is deleted once; resetting it to zero makes a second
			/// Dispose skip the delete rather than free the reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass yields a local reference that is only valid during the current JNI
			/// call, so it is promoted to a global reference for the peer's lifetime and the local
			/// one is freed at once.
			/// </summary>
			public ILivelyWebviewControlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate that lets a managed class implementing the interface receive
			/// didClickCancel calls from Java; built once on first request.
			/// </summary>
			static Delegate? cb_didClickCancel;
#pragma warning disable 0169
			static Delegate GetDidClickCancelHandler ()
			{
				if (cb_didClickCancel == null)
					cb_didClickCancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DidClickCancel);
				return cb_didClickCancel;
			}

			/// <summary>
			/// Wraps the receiver without taking over its reference and calls the managed
			/// implementation.
			/// </summary>
			static void n_DidClickCancel (IntPtr jnienv, IntPtr native__this)
			{
				LivelyWebviewControl.ILivelyWebviewControlInterface __this = global::Java.Lang.Object.GetObject<LivelyWebviewControl.ILivelyWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.DidClickCancel ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance; zero means it has not been looked up yet, so the
			/// first call pays for GetMethodID and later calls reuse it.
			/// </summary>
			IntPtr id_didClickCancel;
			public void DidClickCancel ()
			{
				if (id_didClickCancel == IntPtr.Zero)
					id_didClickCancel = JNIEnv.GetMethodID (class_ref, "didClickCancel", "()V");
				// A plain virtual call on the wrapped Java object, with no arguments.
				JNIEnv.CallVoidMethod  (Handle, id_didClickCancel);
			}

			static Delegate? cb_didFailWithError_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetDidFailWithError_Ljava_lang_String_Handler ()
			{
				if (cb_didFailWithError_Ljava_lang_String_ == null)
					cb_didFailWithError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidFailWithError_Ljava_lang_String_);
				return cb_didFailWithError_Ljava_lang_String_;
			}

			/// <summary>
			/// GetString copies the Java string into a managed string; DoNotTransfer leaves the
			/// caller's reference to be freed by the caller.
			/// </summary>
			static void n_DidFailWithError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				LivelyWebviewControl.ILivelyWebviewControlInterface __this = global::Java.Lang.Object.GetObject<LivelyWebviewControl.ILivelyWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.DidFailWithError (p0!);
			}
#pragma warning restore 0169

			IntPtr id_didFailWithError_Ljava_lang_String_;
			/// <summary>
			/// Lookup on class_ref finds the concrete class's implementation, the same one a
			/// virtual Java call would reach.
			/// </summary>
			public unsafe void DidFailWithError (string p0)
			{
				if (id_didFailWithError_Ljava_lang_String_ == IntPtr.Zero)
					id_didFailWithError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFailWithError", "(Ljava/lang/String;)V");
				// The managed string becomes a new local Java string, which is deleted once the
				// call returns so it does not hold a local reference slot.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_didFailWithError_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate? cb_didFinishDeviceSession_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetDidFinishDeviceSession_Ljava_lang_String_Handler ()
			{
				if (cb_didFinishDeviceSession_Ljava_lang_String_ == null)
					cb_didFinishDeviceSession_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidFinishDeviceSession_Ljava_lang_String_);
				return cb_didFinishDeviceSession_Ljava_lang_String_;
			}

			/// <summary>
			/// Same copy-and-forward path as didFailWithError: the string is copied, then handed to
			/// the managed implementation.
			/// </summary>
			static void n_DidFinishDeviceSession_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				LivelyWebviewControl.ILivelyWebviewControlInterface __this = global::Java.Lang.Object.GetObject<LivelyWebviewControl.ILivelyWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.DidFinishDeviceSession (p0!);
			}
#pragma warning restore 0169

			IntPtr id_didFinishDeviceSession_Ljava_lang_String_;
			/// <summary>
			/// Marshals its one string argument exactly as DidFailWithError does, with its own
			/// cached method ID.
			/// </summary>
			public unsafe void DidFinishDeviceSession (string p0)
			{
				if (id_didFinishDeviceSession_Ljava_lang_String_ == IntPtr.Zero)
					id_didFinishDeviceSession_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFinishDeviceSession", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_didFinishDeviceSession_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate? cb_didReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetDidReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_Handler ()
			{
				if (cb_didReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_ == null)
					cb_didReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_);
				return cb_didReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_;
			}

			/// <summary>
			/// Two arguments are converted: the WebView handle is wrapped as a peer and the string
			/// is copied, both without taking over the caller's references.
			/// </summary>
			static void n_DidReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				LivelyWebviewControl.ILivelyWebviewControlInterface __this = global::Java.Lang.Object.GetObject<LivelyWebviewControl.ILivelyWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Webkit.WebView? p0 = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.DidReceiveMessage (p0!, p1!);
			}
#pragma warning restore 0169

			IntPtr id_didReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_;
			/// <summary>
			/// Only the string becomes a new local reference; the WebView travels as its existing
			/// handle, so native_p1 is the only reference deleted afterwards.
			/// </summary>
			public unsafe void DidReceiveMessage (global::Android.Webkit.WebView p0, string p1)
			{
				if (id_didReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_ == IntPtr.Zero)
					id_didReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didReceiveMessage", "(Landroid/webkit/WebView;Ljava/lang/String;)V");
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_didReceiveMessage_Landroid_webkit_WebView_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			static Delegate? cb_shouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_;
#pragma warning disable 0169
			static Delegate GetShouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Handler ()
			{
				if (cb_shouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_ == null)
					cb_shouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_);
				return cb_shouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_;
			}

			/// <summary>
			/// Both object arguments are wrapped as peers, with DoNotTransfer, before the managed
			/// implementation is called.
			/// </summary>
			static void n_ShouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				LivelyWebviewControl.ILivelyWebviewControlInterface __this = global::Java.Lang.Object.GetObject<LivelyWebviewControl.ILivelyWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Webkit.WebView? p0 = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Webkit.IWebResourceRequest? p1 = global::Java.Lang.Object.GetObject<global::Android.Webkit.IWebResourceRequest> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.ShouldOverrideUrlLoading (p0!, p1!);
			}
#pragma warning restore 0169

			IntPtr id_shouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_;
			/// <summary>
			/// Both arguments travel as existing handles, so this call creates and frees no
			/// references; a null argument becomes IntPtr.Zero.
			/// </summary>
			public unsafe void ShouldOverrideUrlLoading (global::Android.Webkit.WebView p0, global::Android.Webkit.IWebResourceRequest p1)
			{
				if (id_shouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_ == IntPtr.Zero)
					id_shouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_ = JNIEnv.GetMethodID (class_ref, "shouldOverrideUrlLoading", "(Landroid/webkit/WebView;Landroid/webkit/WebResourceRequest;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_shouldOverrideUrlLoading_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_, __args);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='LivelyWebviewControl$NORNENIAWebAppJSBridge']"
		[Register ("com/quavivo/aar/LivelyWebviewControl$NORNENIAWebAppJSBridge", DoNotGenerateAcw=true)]
		public class NORNENIAWebAppJSBridge : global::Java.Lang.Object {

			/// <summary>
			/// The nested bridge class has its own member cache, keyed on the nested Java class
			/// name, separate from the outer class's cache.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/LivelyWebviewControl$NORNENIAWebAppJSBridge", typeof (NORNENIAWebAppJSBridge));
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			/// <summary>
			/// The only constructor wraps an existing handle, so managed code gets instances by
			/// wrapping Java objects rather than by creating new ones.
			/// </summary>
			protected NORNENIAWebAppJSBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate that routes Java calls of postMessage to a managed override; built
			/// once on first request.
			/// </summary>
			static Delegate? cb_postMessage_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetPostMessage_Ljava_lang_String_Handler ()
			{
				if (cb_postMessage_Ljava_lang_String_ == null)
					cb_postMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PostMessage_Ljava_lang_String_);
				return cb_postMessage_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the string argument into managed code and calls the virtual PostMessage, so a
			/// managed override receives the text.
			/// </summary>
			static void n_PostMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionData)
			{
				LivelyWebviewControl.NORNENIAWebAppJSBridge __this = global::Java.Lang.Object.GetObject<LivelyWebviewControl.NORNENIAWebAppJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? actionData = JNIEnv.GetString (native_actionData, JniHandleOwnership.DoNotTransfer);
				__this.PostMessage (actionData!);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='LivelyWebviewControl$NORNENIAWebAppJSBridge']/method[@name='postMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("postMessage", "(Ljava/lang/String;)V", "GetPostMessage_Ljava_lang_String_Handler")]
			public virtual unsafe void PostMessage (string actionData)
			{
				// The local Java string is created before the try, and the finally block deletes
				// it even if the Java call throws.
				IntPtr native_actionData = JNIEnv.NewString (actionData);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_actionData);
					// As in LaunchWebview, a managed subclass's call through base is dispatched
					// non-virtually to the Java implementation.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("postMessage.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_actionData);
				}
			}

		}
	}
}
