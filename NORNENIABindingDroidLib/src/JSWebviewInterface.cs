/*
 * Exposes a Java class that extends Android's Application to C# code over JNI. Managed code can
 * construct it, call its instance and static methods, read and write one of its fields, and
 * subscribe to its listener callbacks as .NET events. Calls on the outer class go through the
 * static _members table, which resolves and caches Java class, method and field IDs by
 * name-and-signature keys. Before each call, managed arguments are turned into JNI references;
 * afterwards they are freed or kept alive until the call returns. Each virtual member pairs a C#
 * method that calls into Java with a static n_ callback and a lazily built delegate, which Java
 * uses when a managed subclass overrides that member. A nested interface and its invoker let a
 * Java object implementing the nested callback interface be used from C#.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar {

	/// <summary>
	/// Maps this type to the existing Java class. DoNotGenerateAcw stops the build from emitting a
	/// Java wrapper for this type itself, because the Java class is already in the library. Managed
	/// subclasses still get their own wrapper.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/quavivo/aar/JSWebviewInterface", DoNotGenerateAcw=true)]
	public class JSWebviewInterface : global::Android.App.Application {
		/// <summary>
		/// Returns the shared member table, so the runtime's base-class machinery resolves IDs
		/// against this Java class rather than against Application.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and which managed
		/// type this binding stands for. They are the reference point for deciding whether an
		/// instance is exactly this class or a managed subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Borrowed from _members, which owns this class reference; nothing here deletes it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Every outer-class member below looks up its __id string in this one table. The first
		/// lookup of a key costs a JNI GetMethodID or GetFieldID, and later lookups reuse the
		/// cached ID. The typeof argument ties the Java class to this managed type, and the virtual
		/// invoke helpers compare instance types against it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/JSWebviewInterface", typeof (JSWebviewInterface));

		/// <summary>
		/// Raw handle of the Java class for internal callers. It is the same handle ThresholdClass
		/// returns and is owned by _members, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime uses this when a Java object of this class reaches managed code and has no
		/// wrapper yet. It adopts the given reference according to transfer instead of creating a
		/// new Java object.
		/// </summary>
		protected JSWebviewInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
#pragma warning disable CA1416, CA1417, CA1422

		/// <summary>
		/// Maps to the Java no-argument constructor; the strings give the JNI constructor name and
		/// its signature.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe JSWebviewInterface () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime is attaching this wrapper to a Java object
			// that already exists, for example one that Java constructed first. Returning here
			// keeps a second Java object from being created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// GetType() is passed so that a managed subclass is created as its own Java wrapper
			// class rather than as com/quavivo/aar/JSWebviewInterface. Otherwise its overrides
			// would never be reached from Java.
			global::Java.Interop.JniObjectReference _result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// SetHandle runs between the two create steps. If the Java constructor calls an
			// overridden method back into managed code, the runtime can already map the new Java
			// object to this wrapper. TransferLocalRef lets the wrapper take over the local
			// reference.
			SetHandle (_result.Handle, JniHandleOwnership.TransferLocalRef);
			// For a managed subclass, StartCreateInstance only allocates the Java object, and this
			// step then runs the Java constructor on it. For an instance of exactly this class the
			// object was already constructed, so nothing is left to run here.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Maps to the Java constructor that takes an Activity and a WebView. Either may be null on
		/// the managed side and is then sent as a null reference.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/app/Activity;Landroid/webkit/WebView;)V", "")]
		public unsafe JSWebviewInterface (global::Android.App.Activity? context, global::Android.Webkit.WebView? quavivoWebview) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the no-argument constructor: an existing handle means only the
			// managed side is being attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The try/finally serves only the GC.KeepAlive calls. No JNI reference is created here
			// that needs deleting, because the arguments reuse the wrappers' own handles.
			try {
				// stackalloc places the argument block on the stack for this call. Its length must
				// equal the parameter count in the signature, which is two here.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// The Handle is borrowed from the managed wrapper, not a new reference, so the
				// wrapper must stay reachable until the JNI call has returned.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((quavivoWebview == null) ? IntPtr.Zero : ((global::Java.Lang.Object) quavivoWebview).Handle);
				// This signature string must match the one in the Register attribute and the Java
				// constructor exactly. A mismatch shows up only at run time, as a failed method
				// lookup.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Landroid/webkit/WebView;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Takes the same argument block, so that for a managed subclass the Java
				// constructor runs on the allocated object with these values.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Landroid/webkit/WebView;)V", this, __args);
			} finally {
				// GC.KeepAlive marks both wrappers as used up to this point. Neither can be
				// finalized, and its Java reference released, while the constructor still uses the
				// copied handles.
				GC.KeepAlive (context);
				GC.KeepAlive (quavivoWebview);
			}
		}

		/// <summary>
		/// Maps to the Java constructor taking an Activity and a boolean flag.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/app/Activity;Z)V", "")]
		public unsafe JSWebviewInterface (global::Android.App.Activity? context, bool loggingEnabled) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A bool goes into the block by value as a JNI boolean and needs no keeping alive,
				// which is why only context appears in the finally block.
				__args [1] = new global::Java.Interop.JniArgumentValue (loggingEnabled);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Z)V", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Maps to the Java constructor that takes an Activity and a configurations object.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/app/Activity;Lcom/quavivo/aar/NORNENIAConfigurations;)V", "")]
		public unsafe JSWebviewInterface (global::Android.App.Activity? context, global::Com.Quavivo.Aar.NORNENIAConfigurations? configs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The configurations wrapper's handle is borrowed in the same way as the
				// Activity's, and both wrappers are kept alive below.
				__args [1] = new global::Java.Interop.JniArgumentValue ((configs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Lcom/quavivo/aar/NORNENIAConfigurations;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Lcom/quavivo/aar/NORNENIAConfigurations;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (configs);
			}
		}

		/// <summary>
		/// Caches the marshalling delegate. Being a static field, it also keeps the delegate
		/// reachable for as long as Java may call through it.
		/// </summary>
		static Delegate? cb_getQuavivoWebview;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		/// <summary>
		/// This is the handler named in the Register attribute of QuavivoWebview. The runtime calls
		/// it only when a managed subclass overrides the getter and the Java wrapper class needs a
		/// native method bound to it.
		/// </summary>
		static Delegate GetGetQuavivoWebviewHandler ()
		{
			// The null check takes no lock. JNINativeWrapper.CreateDelegate wraps
			// n_GetQuavivoWebview with the runtime's handling for exceptions raised during calls
			// that come from Java.
			if (cb_getQuavivoWebview == null)
				cb_getQuavivoWebview = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetQuavivoWebview);
			return cb_getQuavivoWebview;
		}

		/// <summary>
		/// Entry point Java calls when a managed subclass overrides the getter. The
		/// _JniMarshal_PP_L shape takes the JNI env and this pointers and returns one object
		/// reference.
		/// </summary>
		static IntPtr n_GetQuavivoWebview (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the this reference belongs to the calling Java frame. The
			// lookup returns the existing managed wrapper for that Java object.
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference, which Java then owns; the managed
			// wrapper keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.QuavivoWebview);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/field[@name='KEY_PERFORM_ACTION']"
		[Register ("KEY_PERFORM_ACTION")]
		public const string KeyPerformAction = "value";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/field[@name='KEY_PERFORM_ACTION_DETAIL']"
		[Register ("KEY_PERFORM_ACTION_DETAIL")]
		public const string KeyPerformActionDetail = "detail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/field[@name='NORNENIA_PREFS_NAME']"
		[Register ("NORNENIA_PREFS_NAME")]
		public const string NorneniaPrefsName = "com.quavivo.aar.nornenia_prefs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/field[@name='NORNENIA_VERSION']"
		[Register ("NORNENIA_VERSION")]
		public const string NorneniaVersion = "3.2.12";

		/// <summary>
		/// Calls the Java static method on every read. Nothing is cached on the managed side, so
		/// the value reflects the Java state at the moment of reading.
		/// </summary>
		public static unsafe bool IsLoggingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='isLoggingEnabled' and count(parameter)=0]"
			[Register ("isLoggingEnabled", "()Z", "")]
			get {
				// The id is the Java method name, a dot, then its JNI signature; _members uses it
				// both as a cache key and to resolve the method.
				const string __id = "isLoggingEnabled.()Z";
				try {
					// Static call, so there is no instance and no virtual dispatch. null is passed
					// as the argument block because the method takes no parameters.
					bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the instance that the Java class exposes through its static getter, wrapped as
		/// this type. The property is nullable, so a null from Java stays null.
		/// </summary>
		public static unsafe global::Com.Quavivo.Aar.JSWebviewInterface? JSWebviewInterfaceInstance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='getJSWebviewInterfaceInstance' and count(parameter)=0]"
			[Register ("getJSWebviewInterfaceInstance", "()Lcom/quavivo/aar/JSWebviewInterface;", "")]
			get {
				// Static getter without parameters, so InvokeObjectMethod receives null for the
				// argument block.
				const string __id = "getJSWebviewInterfaceInstance.()Lcom/quavivo/aar/JSWebviewInterface;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetObject returns the existing wrapper when this Java object already has
					// one, so repeated reads can give back the same managed instance.
					// TransferLocalRef releases the call's local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Virtual getter. C# callers reach Java's getQuavivoWebview, and a managed subclass can
		/// override it because the Register attribute names a callback handler.
		/// </summary>
		public virtual unsafe global::Android.Webkit.WebView QuavivoWebview {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='getQuavivoWebview' and count(parameter)=0]"
			[Register ("getQuavivoWebview", "()Landroid/webkit/WebView;", "GetGetQuavivoWebviewHandler")]
			get {
				// Pairs the Java getter name with its signature. It must match the Register
				// attribute above, or the call lookup and the callback registration disagree.
				const string __id = "getQuavivoWebview.()Landroid/webkit/WebView;";
				try {
					// When this object's managed type is exactly this class,
					// InvokeVirtualObjectMethod makes a normal virtual call. For a managed
					// subclass it makes a non-virtual call to this Java class's implementation, so
					// an override that calls base does not loop back into itself through Java.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The ! only silences the nullable warning and adds no check, so a null Java
					// result still comes back as null.
					return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='DidReceiveNotificationResponse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("DidReceiveNotificationResponse", "(Ljava/lang/String;)V", "")]
		public static unsafe void DidReceiveNotificationResponse (string jsonMessage)
		{
			// Static methods in this class name no handler in their Register attribute, so they
			// cannot be overridden from C#; calls go straight to the Java implementation.
			const string __id = "DidReceiveNotificationResponse.(Ljava/lang/String;)V";
			// NewString copies the managed string into a new Java string and returns a local
			// reference, which this method owns and must free.
			var native_jsonMessage = JNIEnv.NewString (jsonMessage);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_jsonMessage);
				// StaticMethods needs no instance; the method ID is resolved against the class
				// held by _members.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Freed in finally, so the reference is released even when the Java method throws.
				// Otherwise repeated calls would keep adding to the thread's local reference
				// table.
				JNIEnv.DeleteLocalRef (native_jsonMessage);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='DidReceiveRegistrationTokenFcmNotification' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String']]"
		[Register ("DidReceiveRegistrationTokenFcmNotification", "(Landroid/app/Activity;Ljava/lang/String;)V", "")]
		public static unsafe void DidReceiveRegistrationTokenFcmNotification (global::Android.App.Activity? context, string fcmToken)
		{
			// Two cleanups share one finally: the token string's local reference, which this
			// method created, and the Activity wrapper, whose handle was only borrowed.
			const string __id = "DidReceiveRegistrationTokenFcmNotification.(Landroid/app/Activity;Ljava/lang/String;)V";
			var native_fcmToken = JNIEnv.NewString (fcmToken);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Slot 0 is the Activity and slot 1 the token, in signature order. Swapping them
				// would pass a String where Java expects an Activity.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_fcmToken);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fcmToken);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='DidReceiveRegistrationTokenFcmNotificationEX' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("DidReceiveRegistrationTokenFcmNotificationEX", "(Ljava/lang/String;)V", "")]
		public static unsafe void DidReceiveRegistrationTokenFcmNotificationEX (string fcmToken)
		{
			// Variant of the token call without an Activity; only the string is marshalled and
			// then freed.
			const string __id = "DidReceiveRegistrationTokenFcmNotificationEX.(Ljava/lang/String;)V";
			var native_fcmToken = JNIEnv.NewString (fcmToken);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_fcmToken);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fcmToken);
			}
		}

		/// <summary>
		/// Holds the EndDeviceSession callback delegate once built, and keeps it reachable while
		/// Java may use it.
		/// </summary>
		static Delegate? cb_EndDeviceSession;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		/// <summary>
		/// Named in the Register attribute of EndDeviceSession. The runtime asks for it when a
		/// managed subclass overrides that method and the subclass's Java wrapper needs a native
		/// implementation.
		/// </summary>
		static Delegate GetEndDeviceSessionHandler ()
		{
			if (cb_EndDeviceSession == null)
				cb_EndDeviceSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EndDeviceSession);
			return cb_EndDeviceSession;
		}

		/// <summary>
		/// Java calls this when EndDeviceSession runs on a managed subclass. It looks up the
		/// managed wrapper for the Java object and dispatches to the C# override.
		/// </summary>
		static void n_EndDeviceSession (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call, so the subclass override runs. If that override calls base,
			// the base version reaches Java with a non-virtual call and does not return here.
			__this.EndDeviceSession ();
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='EndDeviceSession' and count(parameter)=0]"
		[Register ("EndDeviceSession", "()V", "GetEndDeviceSessionHandler")]
		public virtual unsafe void EndDeviceSession ()
		{
			const string __id = "EndDeviceSession.()V";
			try {
				// With no arguments, null is passed for the block. InvokeVirtualVoidMethod chooses
				// a virtual or a non-virtual JNI call from this object's managed type.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Same caching role as the other cb_ fields, here for GetFCMNotificationData.
		/// </summary>
		static Delegate? cb_GetFCMNotificationData;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetGetFCMNotificationDataHandler ()
		{
			if (cb_GetFCMNotificationData == null)
				cb_GetFCMNotificationData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetFCMNotificationData);
			return cb_GetFCMNotificationData;
		}

		static void n_GetFCMNotificationData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the incoming reference is valid only during this callback and stays
			// owned by the JNI frame.
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GetFCMNotificationData ();
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='GetFCMNotificationData' and count(parameter)=0]"
		[Register ("GetFCMNotificationData", "()V", "GetGetFCMNotificationDataHandler")]
		public virtual unsafe void GetFCMNotificationData ()
		{
			const string __id = "GetFCMNotificationData.()V";
			try {
				// Parameterless instance call. On an instance of exactly this class it runs the
				// Java method virtually; on a managed subclass it runs this class's Java
				// implementation directly.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for GetGPSCoordinates, filled on first use by the handler below.
		/// </summary>
		static Delegate? cb_GetGPSCoordinates;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetGetGPSCoordinatesHandler ()
		{
			if (cb_GetGPSCoordinates == null)
				cb_GetGPSCoordinates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetGPSCoordinates);
			return cb_GetGPSCoordinates;
		}

		/// <summary>
		/// Callback for an overridden GetGPSCoordinates; the _JniMarshal_PP_V shape takes env and
		/// this and returns nothing.
		/// </summary>
		static void n_GetGPSCoordinates (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GetGPSCoordinates ();
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='GetGPSCoordinates' and count(parameter)=0]"
		[Register ("GetGPSCoordinates", "()V", "GetGetGPSCoordinatesHandler")]
		public virtual unsafe void GetGPSCoordinates ()
		{
			const string __id = "GetGPSCoordinates.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='GetNativeAppUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("GetNativeAppUrl", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetNativeAppUrl (string baseURL)
		{
			// Static Java method that maps baseURL to a result string; no managed instance state
			// is involved.
			const string __id = "GetNativeAppUrl.(Ljava/lang/String;)Ljava/lang/String;";
			var native_baseURL = JNIEnv.NewString (baseURL);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_baseURL);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString builds a managed string from the returned Java string and, because of
				// TransferLocalRef, deletes the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only the argument's reference is deleted here; the result's reference was
				// already released by GetString.
				JNIEnv.DeleteLocalRef (native_baseURL);
			}
		}

		/// <summary>
		/// Delegate cache for the instance method GetNativeAppUrlWithBaseURL. Unlike the static
		/// GetNativeAppUrl above, Java can dispatch this one to a managed override.
		/// </summary>
		static Delegate? cb_GetNativeAppUrlWithBaseURL_Ljava_lang_String_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetGetNativeAppUrlWithBaseURL_Ljava_lang_String_Handler ()
		{
			if (cb_GetNativeAppUrlWithBaseURL_Ljava_lang_String_ == null)
				cb_GetNativeAppUrlWithBaseURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNativeAppUrlWithBaseURL_Ljava_lang_String_);
			return cb_GetNativeAppUrlWithBaseURL_Ljava_lang_String_;
		}

		/// <summary>
		/// The _JniMarshal_PPL_L shape takes env, this and one object reference, and returns one
		/// object reference.
		/// </summary>
		static IntPtr n_GetNativeAppUrlWithBaseURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baseURL)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming Java string is copied into a managed string without taking ownership;
			// the JNI frame releases the original when the callback returns.
			var baseURL = JNIEnv.GetString (native_baseURL, JniHandleOwnership.DoNotTransfer)!;
			// The override's managed result becomes a new Java string, and that local reference is
			// returned to Java, which then owns it.
			var __ret = JNIEnv.NewString (__this.GetNativeAppUrlWithBaseURL (baseURL));
			return __ret;
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='GetNativeAppUrlWithBaseURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("GetNativeAppUrlWithBaseURL", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetNativeAppUrlWithBaseURL_Ljava_lang_String_Handler")]
		public virtual unsafe string GetNativeAppUrlWithBaseURL (string baseURL)
		{
			const string __id = "GetNativeAppUrlWithBaseURL.(Ljava/lang/String;)Ljava/lang/String;";
			var native_baseURL = JNIEnv.NewString (baseURL);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_baseURL);
				// Virtual object call. The returned reference is converted on the next line and
				// must not be used after GetString has released it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The ! only suppresses the nullable warning and adds no check; a null Java result
				// yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_baseURL);
			}
		}

		/// <summary>
		/// Delegate cache for LinkExternalClient callbacks from Java.
		/// </summary>
		static Delegate? cb_LinkExternalClient_Lorg_json_JSONObject_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetLinkExternalClient_Lorg_json_JSONObject_Handler ()
		{
			if (cb_LinkExternalClient_Lorg_json_JSONObject_ == null)
				cb_LinkExternalClient_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LinkExternalClient_Lorg_json_JSONObject_);
			return cb_LinkExternalClient_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Callback for an overridden LinkExternalClient; the extra pointer is the JSONObject
		/// argument.
		/// </summary>
		static void n_LinkExternalClient_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userDetails)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The JSONObject argument gets a managed wrapper, reusing one if this Java object
			// already has a peer.
			var userDetails = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_userDetails, JniHandleOwnership.DoNotTransfer)!;
			__this.LinkExternalClient (userDetails);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='LinkExternalClient' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("LinkExternalClient", "(Lorg/json/JSONObject;)V", "GetLinkExternalClient_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void LinkExternalClient (global::Org.Json.JSONObject? userDetails)
		{
			const string __id = "LinkExternalClient.(Lorg/json/JSONObject;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null userDetails is sent as a null reference. Otherwise the wrapper's handle
				// is borrowed, and the wrapper is kept alive in the finally block.
				__args [0] = new global::Java.Interop.JniArgumentValue ((userDetails == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userDetails).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (userDetails);
			}
		}

		/// <summary>
		/// The cache and handler names spell out the JNI parameter types. That keeps them apart
		/// from the one-argument loadConfigurations overload further down.
		/// </summary>
		static Delegate? cb_LoadConfigurations_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetLoadConfigurations_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_Handler ()
		{
			if (cb_LoadConfigurations_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_ == null)
				cb_LoadConfigurations_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LoadConfigurations_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_);
			return cb_LoadConfigurations_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_;
		}

		/// <summary>
		/// Java passes both arguments as raw references, and each is wrapped with DoNotTransfer
		/// before the C# override is called.
		/// </summary>
		static void n_LoadConfigurations_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configs)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer)!;
			var configs = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAConfigurations> (native_configs, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadConfigurations (context, configs);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='LoadConfigurations' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.quavivo.aar.NORNENIAConfigurations']]"
		[Register ("LoadConfigurations", "(Landroid/app/Activity;Lcom/quavivo/aar/NORNENIAConfigurations;)V", "GetLoadConfigurations_Landroid_app_Activity_Lcom_quavivo_aar_NORNENIAConfigurations_Handler")]
		public virtual unsafe void LoadConfigurations (global::Android.App.Activity? context, global::Com.Quavivo.Aar.NORNENIAConfigurations? configs)
		{
			// The Java name here begins with a capital L, while the one-argument overload's Java
			// name begins with a lowercase l. The two C# overloads bind two distinct Java methods,
			// so each id must keep its own spelling.
			const string __id = "LoadConfigurations.(Landroid/app/Activity;Lcom/quavivo/aar/NORNENIAConfigurations;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((configs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configs).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (configs);
			}
		}

		/// <summary>
		/// Delegate cache for OpenExternalLink callbacks.
		/// </summary>
		static Delegate? cb_OpenExternalLink_Lorg_json_JSONObject_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetOpenExternalLink_Lorg_json_JSONObject_Handler ()
		{
			if (cb_OpenExternalLink_Lorg_json_JSONObject_ == null)
				cb_OpenExternalLink_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OpenExternalLink_Lorg_json_JSONObject_);
			return cb_OpenExternalLink_Lorg_json_JSONObject_;
		}

		static void n_OpenExternalLink_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionObj)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the action JSONObject without taking ownership of Java's reference.
			var actionObj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_actionObj, JniHandleOwnership.DoNotTransfer)!;
			__this.OpenExternalLink (actionObj);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='OpenExternalLink' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("OpenExternalLink", "(Lorg/json/JSONObject;)V", "GetOpenExternalLink_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void OpenExternalLink (global::Org.Json.JSONObject? actionObj)
		{
			const string __id = "OpenExternalLink.(Lorg/json/JSONObject;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null actionObj is sent as a null reference; otherwise its handle is borrowed
				// for the duration of the call.
				__args [0] = new global::Java.Interop.JniArgumentValue ((actionObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionObj).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (actionObj);
			}
		}

		/// <summary>
		/// The long name repeats the full JNI parameter list, so this overload's cache stays
		/// separate from the three-argument PaymentButtonControl overload.
		/// </summary>
		static Delegate? cb_PaymentButtonControl_Landroid_app_Activity_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetPaymentButtonControl_Landroid_app_Activity_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_Handler ()
		{
			if (cb_PaymentButtonControl_Landroid_app_Activity_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_ == null)
				cb_PaymentButtonControl_Landroid_app_Activity_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_L) n_PaymentButtonControl_Landroid_app_Activity_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_);
			return cb_PaymentButtonControl_Landroid_app_Activity_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_;
		}

		/// <summary>
		/// The _JniMarshal_PPLILL_L shape takes env, this, an Activity reference, an int and two
		/// object references, and returns an object reference. The int arrives by value with no
		/// wrapping.
		/// </summary>
		static IntPtr n_PaymentButtonControl_Landroid_app_Activity_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int amount, IntPtr native_buttonType, IntPtr native_buttonStyle)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer)!;
			var buttonType = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonType> (native_buttonType, JniHandleOwnership.DoNotTransfer)!;
			var buttonStyle = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonStyle> (native_buttonStyle, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the control the override
			// returns.
			var __ret = JNIEnv.ToLocalJniHandle (__this.PaymentButtonControl (context, amount, buttonType, buttonStyle));
			return __ret;
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='PaymentButtonControl' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int'] and parameter[3][@type='com.quavivo.aar.NORNENIAPaymentButtonControl.NORNENIAButtonType'] and parameter[4][@type='com.quavivo.aar.NORNENIAPaymentButtonControl.NORNENIAButtonStyle']]"
		[Register ("PaymentButtonControl", "(Landroid/app/Activity;ILcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonType;Lcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonStyle;)Lcom/quavivo/aar/NORNENIAPaymentButtonControl;", "GetPaymentButtonControl_Landroid_app_Activity_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_Handler")]
		public virtual unsafe global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl? PaymentButtonControl (global::Android.App.Activity? context, int amount, global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonType? buttonType, global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonStyle? buttonStyle)
		{
			// In JNI signatures a $ separates a nested Java class from its outer class; the C#
			// types reach the same classes with dots.
			const string __id = "PaymentButtonControl.(Landroid/app/Activity;ILcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonType;Lcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonStyle;)Lcom/quavivo/aar/NORNENIAPaymentButtonControl;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (amount);
				__args [2] = new global::Java.Interop.JniArgumentValue ((buttonType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buttonType).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue ((buttonStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buttonStyle).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java control; when that object already has a managed peer,
				// the peer is returned instead of a new wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (buttonType);
				GC.KeepAlive (buttonStyle);
			}
		}

		/// <summary>
		/// Cache for the three-argument overload, which has no Activity parameter.
		/// </summary>
		static Delegate? cb_PaymentButtonControl_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetPaymentButtonControl_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_Handler ()
		{
			if (cb_PaymentButtonControl_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_ == null)
				cb_PaymentButtonControl_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_PaymentButtonControl_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_);
			return cb_PaymentButtonControl_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_;
		}

		/// <summary>
		/// Same as the four-argument callback without the Activity; the amount still arrives by
		/// value.
		/// </summary>
		static IntPtr n_PaymentButtonControl_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_ (IntPtr jnienv, IntPtr native__this, int amount, IntPtr native_buttonType, IntPtr native_buttonStyle)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var buttonType = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonType> (native_buttonType, JniHandleOwnership.DoNotTransfer)!;
			var buttonStyle = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonStyle> (native_buttonStyle, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.ToLocalJniHandle (__this.PaymentButtonControl (amount, buttonType, buttonStyle));
			return __ret;
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='PaymentButtonControl' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.quavivo.aar.NORNENIAPaymentButtonControl.NORNENIAButtonType'] and parameter[3][@type='com.quavivo.aar.NORNENIAPaymentButtonControl.NORNENIAButtonStyle']]"
		[Register ("PaymentButtonControl", "(ILcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonType;Lcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonStyle;)Lcom/quavivo/aar/NORNENIAPaymentButtonControl;", "GetPaymentButtonControl_ILcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonType_Lcom_quavivo_aar_NORNENIAPaymentButtonControl_NORNENIAButtonStyle_Handler")]
		public virtual unsafe global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl? PaymentButtonControl (int amount, global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonType? buttonType, global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl.NORNENIAButtonStyle? buttonStyle)
		{
			const string __id = "PaymentButtonControl.(ILcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonType;Lcom/quavivo/aar/NORNENIAPaymentButtonControl$NORNENIAButtonStyle;)Lcom/quavivo/aar/NORNENIAPaymentButtonControl;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// Here amount takes slot 0, since this overload has no Activity. Slot order
				// follows this signature, not the four-argument one.
				__args [0] = new global::Java.Interop.JniArgumentValue (amount);
				__args [1] = new global::Java.Interop.JniArgumentValue ((buttonType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buttonType).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((buttonStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buttonStyle).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAPaymentButtonControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// amount is a value type and needs no KeepAlive; only the two object wrappers do.
				GC.KeepAlive (buttonType);
				GC.KeepAlive (buttonStyle);
			}
		}

		/// <summary>
		/// Delegate cache for PluginsActivity callbacks.
		/// </summary>
		static Delegate? cb_PluginsActivity;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetPluginsActivityHandler ()
		{
			if (cb_PluginsActivity == null)
				cb_PluginsActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PluginsActivity);
			return cb_PluginsActivity;
		}

		static IntPtr n_PluginsActivity (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns whatever Activity the override chooses, as a new local reference owned by
			// Java.
			return JNIEnv.ToLocalJniHandle (__this.PluginsActivity ());
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='PluginsActivity' and count(parameter)=0]"
		[Register ("PluginsActivity", "()Landroid/app/Activity;", "GetPluginsActivityHandler")]
		public virtual unsafe global::Android.App.Activity? PluginsActivity ()
		{
			const string __id = "PluginsActivity.()Landroid/app/Activity;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result type is nullable, and a null Java return stays null.
				return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for ProcessOnNewIntent callbacks.
		/// </summary>
		static Delegate? cb_ProcessOnNewIntent_Landroid_net_Uri_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetProcessOnNewIntent_Landroid_net_Uri_Handler ()
		{
			if (cb_ProcessOnNewIntent_Landroid_net_Uri_ == null)
				cb_ProcessOnNewIntent_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ProcessOnNewIntent_Landroid_net_Uri_);
			return cb_ProcessOnNewIntent_Landroid_net_Uri_;
		}

		/// <summary>
		/// The _JniMarshal_PPL_Z shape returns a JNI boolean, so the C# bool result goes back
		/// directly.
		/// </summary>
		static bool n_ProcessOnNewIntent_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkUri)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// No ! here: a null Uri from Java reaches the override as null, matching the nullable
			// parameter.
			var linkUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_linkUri, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ProcessOnNewIntent (linkUri);
			return __ret;
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='ProcessOnNewIntent' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("ProcessOnNewIntent", "(Landroid/net/Uri;)Z", "GetProcessOnNewIntent_Landroid_net_Uri_Handler")]
		public virtual unsafe bool ProcessOnNewIntent (global::Android.Net.Uri? linkUri)
		{
			const string __id = "ProcessOnNewIntent.(Landroid/net/Uri;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((linkUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) linkUri).Handle);
				// InvokeVirtualBooleanMethod returns the Java boolean already converted to bool,
				// so there is no reference to release.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (linkUri);
			}
		}

		/// <summary>
		/// Delegate cache for ProcessWebviewMessage callbacks.
		/// </summary>
		static Delegate? cb_ProcessWebviewMessage_Ljava_lang_String_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetProcessWebviewMessage_Ljava_lang_String_Handler ()
		{
			if (cb_ProcessWebviewMessage_Ljava_lang_String_ == null)
				cb_ProcessWebviewMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProcessWebviewMessage_Ljava_lang_String_);
			return cb_ProcessWebviewMessage_Ljava_lang_String_;
		}

		static void n_ProcessWebviewMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The message text is copied into a managed string; the Java string itself stays owned
			// by the JNI frame.
			var data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessWebviewMessage (data);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='ProcessWebviewMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ProcessWebviewMessage", "(Ljava/lang/String;)V", "GetProcessWebviewMessage_Ljava_lang_String_Handler")]
		public virtual unsafe void ProcessWebviewMessage (string data)
		{
			const string __id = "ProcessWebviewMessage.(Ljava/lang/String;)V";
			// The data string becomes a local reference, freed in the finally block whether or not
			// the Java method throws.
			var native_data = JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Delegate cache for SaveCurrentUserInfo callbacks.
		/// </summary>
		static Delegate? cb_SaveCurrentUserInfo_Lorg_json_JSONObject_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetSaveCurrentUserInfo_Lorg_json_JSONObject_Handler ()
		{
			if (cb_SaveCurrentUserInfo_Lorg_json_JSONObject_ == null)
				cb_SaveCurrentUserInfo_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SaveCurrentUserInfo_Lorg_json_JSONObject_);
			return cb_SaveCurrentUserInfo_Lorg_json_JSONObject_;
		}

		static void n_SaveCurrentUserInfo_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionObj)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the JSONObject for the override; Java keeps ownership of the original
			// reference.
			var actionObj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_actionObj, JniHandleOwnership.DoNotTransfer)!;
			__this.SaveCurrentUserInfo (actionObj);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='SaveCurrentUserInfo' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("SaveCurrentUserInfo", "(Lorg/json/JSONObject;)V", "GetSaveCurrentUserInfo_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void SaveCurrentUserInfo (global::Org.Json.JSONObject? actionObj)
		{
			const string __id = "SaveCurrentUserInfo.(Lorg/json/JSONObject;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The JSONObject handle is borrowed, and the wrapper is kept alive until the call
				// returns.
				__args [0] = new global::Java.Interop.JniArgumentValue ((actionObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionObj).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (actionObj);
			}
		}

		/// <summary>
		/// Delegate cache for SendNativeAppVersion callbacks.
		/// </summary>
		static Delegate? cb_SendNativeAppVersion;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetSendNativeAppVersionHandler ()
		{
			if (cb_SendNativeAppVersion == null)
				cb_SendNativeAppVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SendNativeAppVersion);
			return cb_SendNativeAppVersion;
		}

		static void n_SendNativeAppVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the managed override; the Java method returns nothing, so nothing is
			// marshalled back.
			__this.SendNativeAppVersion ();
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='SendNativeAppVersion' and count(parameter)=0]"
		[Register ("SendNativeAppVersion", "()V", "GetSendNativeAppVersionHandler")]
		public virtual unsafe void SendNativeAppVersion ()
		{
			const string __id = "SendNativeAppVersion.()V";
			try {
				// Parameterless virtual call, dispatched like the other void instance methods.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for SetClientWebview callbacks.
		/// </summary>
		static Delegate? cb_SetClientWebview_Landroid_webkit_WebView_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetSetClientWebview_Landroid_webkit_WebView_Handler ()
		{
			if (cb_SetClientWebview_Landroid_webkit_WebView_ == null)
				cb_SetClientWebview_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetClientWebview_Landroid_webkit_WebView_);
			return cb_SetClientWebview_Landroid_webkit_WebView_;
		}

		static void n_SetClientWebview_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_quavivoWebview)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming WebView reference for the managed override.
			var quavivoWebview = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_quavivoWebview, JniHandleOwnership.DoNotTransfer)!;
			__this.SetClientWebview (quavivoWebview);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='SetClientWebview' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
		[Register ("SetClientWebview", "(Landroid/webkit/WebView;)V", "GetSetClientWebview_Landroid_webkit_WebView_Handler")]
		public virtual unsafe void SetClientWebview (global::Android.Webkit.WebView? quavivoWebview)
		{
			const string __id = "SetClientWebview.(Landroid/webkit/WebView;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The WebView handle is borrowed; a null WebView is sent as a null reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((quavivoWebview == null) ? IntPtr.Zero : ((global::Java.Lang.Object) quavivoWebview).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (quavivoWebview);
			}
		}

		/// <summary>
		/// Delegate cache for SetPluginsEventListener, which is also the setter the four events
		/// below go through.
		/// </summary>
		static Delegate? cb_SetPluginsEventListener_Lcom_quavivo_aar_NORNENIAPluginsListener_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetSetPluginsEventListener_Lcom_quavivo_aar_NORNENIAPluginsListener_Handler ()
		{
			if (cb_SetPluginsEventListener_Lcom_quavivo_aar_NORNENIAPluginsListener_ == null)
				cb_SetPluginsEventListener_Lcom_quavivo_aar_NORNENIAPluginsListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPluginsEventListener_Lcom_quavivo_aar_NORNENIAPluginsListener_);
			return cb_SetPluginsEventListener_Lcom_quavivo_aar_NORNENIAPluginsListener_;
		}

		static void n_SetPluginsEventListener_Lcom_quavivo_aar_NORNENIAPluginsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventListener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// No ! here, so a null listener from Java reaches the override as null. The Java
			// parameter type in the signature keeps its Java name, not the C# interface name.
			var eventListener = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.IPAMPluginsListener> (native_eventListener, JniHandleOwnership.DoNotTransfer);
			__this.SetPluginsEventListener (eventListener);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='SetPluginsEventListener' and count(parameter)=1 and parameter[1][@type='com.quavivo.aar.NORNENIAPluginsListener']]"
		[Register ("SetPluginsEventListener", "(Lcom/quavivo/aar/NORNENIAPluginsListener;)V", "GetSetPluginsEventListener_Lcom_quavivo_aar_NORNENIAPluginsListener_Handler")]
		public virtual unsafe void SetPluginsEventListener (global::Com.Quavivo.Aar.IPAMPluginsListener? eventListener)
		{
			// The id must carry the Java listener type name from the Register attribute; the C#
			// interface name plays no part in the lookup.
			const string __id = "SetPluginsEventListener.(Lcom/quavivo/aar/NORNENIAPluginsListener;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The explicit cast requires the listener to be a Java.Lang.Object, since that is
				// where its JNI handle comes from. An object that is not one makes the cast throw
				// before any Java call.
				__args [0] = new global::Java.Interop.JniArgumentValue (eventListener == null ? IntPtr.Zero : ((global::Java.Lang.Object)eventListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (eventListener);
			}
		}

		/// <summary>
		/// Delegate cache for SetTargetWithWebview callbacks.
		/// </summary>
		static Delegate? cb_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetSetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_Handler ()
		{
			if (cb_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_ == null)
				cb_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_);
			return cb_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_;
		}

		static void n_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_quavivoWebview)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// The WebView is wrapped after the Activity; both use DoNotTransfer.
			var quavivoWebview = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_quavivoWebview, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTargetWithWebview (context, quavivoWebview);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='SetTargetWithWebview' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.webkit.WebView']]"
		[Register ("SetTargetWithWebview", "(Landroid/app/Activity;Landroid/webkit/WebView;)V", "GetSetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_Handler")]
		public virtual unsafe void SetTargetWithWebview (global::Android.App.Activity? context, global::Android.Webkit.WebView? quavivoWebview)
		{
			const string __id = "SetTargetWithWebview.(Landroid/app/Activity;Landroid/webkit/WebView;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Slot order is Activity then WebView, matching the signature; either may be a
				// null reference.
				__args [1] = new global::Java.Interop.JniArgumentValue ((quavivoWebview == null) ? IntPtr.Zero : ((global::Java.Lang.Object) quavivoWebview).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (quavivoWebview);
			}
		}

		/// <summary>
		/// Cache for the parameterless StartDeviceSession overload. Each Java overload has its own
		/// native callback, so each C# overload has its own cache and handler.
		/// </summary>
		static Delegate? cb_StartDeviceSession;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetStartDeviceSessionHandler ()
		{
			if (cb_StartDeviceSession == null)
				cb_StartDeviceSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartDeviceSession);
			return cb_StartDeviceSession;
		}

		static void n_StartDeviceSession (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the parameterless C# overload, the one that matches the Java method that
			// invoked this callback.
			__this.StartDeviceSession ();
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='StartDeviceSession' and count(parameter)=0]"
		[Register ("StartDeviceSession", "()V", "GetStartDeviceSessionHandler")]
		public virtual unsafe void StartDeviceSession ()
		{
			const string __id = "StartDeviceSession.()V";
			try {
				// Parameterless virtual call, dispatched like the other void instance methods.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the StartDeviceSession overload that takes an Activity. Its name includes the
		/// JNI parameter type to tell it apart from the other two.
		/// </summary>
		static Delegate? cb_StartDeviceSession_Landroid_app_Activity_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetStartDeviceSession_Landroid_app_Activity_Handler ()
		{
			if (cb_StartDeviceSession_Landroid_app_Activity_ == null)
				cb_StartDeviceSession_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StartDeviceSession_Landroid_app_Activity_);
			return cb_StartDeviceSession_Landroid_app_Activity_;
		}

		static void n_StartDeviceSession_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currentContext)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Activity argument before dispatching to the one-argument override.
			var currentContext = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_currentContext, JniHandleOwnership.DoNotTransfer)!;
			__this.StartDeviceSession (currentContext);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='StartDeviceSession' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("StartDeviceSession", "(Landroid/app/Activity;)V", "GetStartDeviceSession_Landroid_app_Activity_Handler")]
		public virtual unsafe void StartDeviceSession (global::Android.App.Activity? currentContext)
		{
			const string __id = "StartDeviceSession.(Landroid/app/Activity;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null currentContext is sent as a null reference; otherwise its handle is
				// borrowed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((currentContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currentContext).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (currentContext);
			}
		}

		/// <summary>
		/// Cache for the two-argument StartDeviceSession overload, keyed by the Activity and String
		/// parameter types.
		/// </summary>
		static Delegate? cb_StartDeviceSession_Landroid_app_Activity_Ljava_lang_String_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetStartDeviceSession_Landroid_app_Activity_Ljava_lang_String_Handler ()
		{
			if (cb_StartDeviceSession_Landroid_app_Activity_Ljava_lang_String_ == null)
				cb_StartDeviceSession_Landroid_app_Activity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartDeviceSession_Landroid_app_Activity_Ljava_lang_String_);
			return cb_StartDeviceSession_Landroid_app_Activity_Ljava_lang_String_;
		}

		/// <summary>
		/// Both arguments are converted before dispatch: the Activity into a wrapper and the URL
		/// into a managed string copy.
		/// </summary>
		static void n_StartDeviceSession_Landroid_app_Activity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currentContext, IntPtr native_connectLinkUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var currentContext = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_currentContext, JniHandleOwnership.DoNotTransfer)!;
			var connectLinkUrl = JNIEnv.GetString (native_connectLinkUrl, JniHandleOwnership.DoNotTransfer)!;
			__this.StartDeviceSession (currentContext, connectLinkUrl);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='StartDeviceSession' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String']]"
		[Register ("StartDeviceSession", "(Landroid/app/Activity;Ljava/lang/String;)V", "GetStartDeviceSession_Landroid_app_Activity_Ljava_lang_String_Handler")]
		public virtual unsafe void StartDeviceSession (global::Android.App.Activity? currentContext, string connectLinkUrl)
		{
			const string __id = "StartDeviceSession.(Landroid/app/Activity;Ljava/lang/String;)V";
			// The URL is turned into a local reference before the try, and the finally block both
			// deletes it and keeps the Activity wrapper alive.
			var native_connectLinkUrl = JNIEnv.NewString (connectLinkUrl);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((currentContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currentContext).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_connectLinkUrl);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_connectLinkUrl);
				GC.KeepAlive (currentContext);
			}
		}

		/// <summary>
		/// Delegate cache for StartDeviceSessionWithUrl callbacks.
		/// </summary>
		static Delegate? cb_StartDeviceSessionWithUrl_Ljava_lang_String_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetStartDeviceSessionWithUrl_Ljava_lang_String_Handler ()
		{
			if (cb_StartDeviceSessionWithUrl_Ljava_lang_String_ == null)
				cb_StartDeviceSessionWithUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StartDeviceSessionWithUrl_Ljava_lang_String_);
			return cb_StartDeviceSessionWithUrl_Ljava_lang_String_;
		}

		static void n_StartDeviceSessionWithUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connectLinkUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the URL into a managed string for the override.
			var connectLinkUrl = JNIEnv.GetString (native_connectLinkUrl, JniHandleOwnership.DoNotTransfer)!;
			__this.StartDeviceSessionWithUrl (connectLinkUrl);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='StartDeviceSessionWithUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("StartDeviceSessionWithUrl", "(Ljava/lang/String;)V", "GetStartDeviceSessionWithUrl_Ljava_lang_String_Handler")]
		public virtual unsafe void StartDeviceSessionWithUrl (string connectLinkUrl)
		{
			const string __id = "StartDeviceSessionWithUrl.(Ljava/lang/String;)V";
			// The URL string's local reference is freed once the call completes.
			var native_connectLinkUrl = JNIEnv.NewString (connectLinkUrl);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_connectLinkUrl);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_connectLinkUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='WillPresentForegroundNotification' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("WillPresentForegroundNotification", "(Ljava/lang/String;)V", "")]
		public static unsafe void WillPresentForegroundNotification (string jsonPayload)
		{
			// Another static pass-through: the payload string is marshalled, passed, and its
			// reference freed.
			const string __id = "WillPresentForegroundNotification.(Ljava/lang/String;)V";
			var native_jsonPayload = JNIEnv.NewString (jsonPayload);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_jsonPayload);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonPayload);
			}
		}

		/// <summary>
		/// The field name starts lowercase like the Java method getAppSettings; the C# method it
		/// serves is GetAppSettings.
		/// </summary>
		static Delegate? cb_getAppSettings_Lorg_json_JSONObject_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetGetAppSettings_Lorg_json_JSONObject_Handler ()
		{
			if (cb_getAppSettings_Lorg_json_JSONObject_ == null)
				cb_getAppSettings_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetAppSettings_Lorg_json_JSONObject_);
			return cb_getAppSettings_Lorg_json_JSONObject_;
		}

		static void n_GetAppSettings_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionObj)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the action JSONObject for the override.
			var actionObj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_actionObj, JniHandleOwnership.DoNotTransfer)!;
			__this.GetAppSettings (actionObj);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='getAppSettings' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("getAppSettings", "(Lorg/json/JSONObject;)V", "GetGetAppSettings_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void GetAppSettings (global::Org.Json.JSONObject? actionObj)
		{
			// The id keeps the lowercase Java name; using the C# spelling would make the method
			// lookup fail at run time.
			const string __id = "getAppSettings.(Lorg/json/JSONObject;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((actionObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionObj).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (actionObj);
			}
		}

		/// <summary>
		/// Delegate cache for getDatabaseFile callbacks.
		/// </summary>
		static Delegate? cb_getDatabaseFile_Landroid_app_Activity_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetGetDatabaseFile_Landroid_app_Activity_Handler ()
		{
			if (cb_getDatabaseFile_Landroid_app_Activity_ == null)
				cb_getDatabaseFile_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDatabaseFile_Landroid_app_Activity_);
			return cb_getDatabaseFile_Landroid_app_Activity_;
		}

		/// <summary>
		/// In this _JniMarshal_PPL_L callback the returned IntPtr is a reference to a Java byte
		/// array.
		/// </summary>
		static IntPtr n_GetDatabaseFile_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewArray copies the override's managed byte array into a new Java byte[] and
			// returns its local reference.
			var __ret = JNIEnv.NewArray (__this.GetDatabaseFile (activity));
			return __ret;
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='getDatabaseFile' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("getDatabaseFile", "(Landroid/app/Activity;)[B", "GetGetDatabaseFile_Landroid_app_Activity_Handler")]
		public virtual unsafe byte[]? GetDatabaseFile (global::Android.App.Activity? activity)
		{
			const string __id = "getDatabaseFile.(Landroid/app/Activity;)[B";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java byte[] into a new managed array and releases the
				// reference, so later changes on one side do not reach the other.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='getDialingCodePhoneNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getDialingCodePhoneNumber", "(Ljava/lang/String;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, string>? GetDialingCodePhoneNumber (string phoneNumber)
		{
			// Static method returning a java.util.Map of string to string, derived from the given
			// phone number.
			const string __id = "getDialingCodePhoneNumber.(Ljava/lang/String;)Ljava/util/Map;";
			var native_phoneNumber = JNIEnv.NewString (phoneNumber);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_phoneNumber);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// FromJniHandle wraps the returned Java map as a dictionary that reads and writes
				// through JNI, not as a managed copy.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_phoneNumber);
			}
		}

		/// <summary>
		/// Delegate cache for getLicense callbacks.
		/// </summary>
		static Delegate? cb_getLicense_Landroid_app_Activity_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetGetLicense_Landroid_app_Activity_Handler ()
		{
			if (cb_getLicense_Landroid_app_Activity_ == null)
				cb_getLicense_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLicense_Landroid_app_Activity_);
			return cb_getLicense_Landroid_app_Activity_;
		}

		static IntPtr n_GetLicense_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
			// As with getDatabaseFile, the override's bytes are copied into a new Java byte[] for
			// Java.
			var __ret = JNIEnv.NewArray (__this.GetLicense (activity));
			return __ret;
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='getLicense' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("getLicense", "(Landroid/app/Activity;)[B", "GetGetLicense_Landroid_app_Activity_Handler")]
		public virtual unsafe byte[]? GetLicense (global::Android.App.Activity? activity)
		{
			const string __id = "getLicense.(Landroid/app/Activity;)[B";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The license bytes are copied into a new managed array; the Java array reference
				// is released.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (activity);
			}
		}

		/// <summary>
		/// Delegate cache for getPathFromDeepLink callbacks.
		/// </summary>
		static Delegate? cb_getPathFromDeepLink_Ljava_lang_String_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetGetPathFromDeepLink_Ljava_lang_String_Handler ()
		{
			if (cb_getPathFromDeepLink_Ljava_lang_String_ == null)
				cb_getPathFromDeepLink_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPathFromDeepLink_Ljava_lang_String_);
			return cb_getPathFromDeepLink_Ljava_lang_String_;
		}

		static IntPtr n_GetPathFromDeepLink_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlPath)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var urlPath = JNIEnv.GetString (native_urlPath, JniHandleOwnership.DoNotTransfer)!;
			// The override's result string is copied into a new Java string returned to Java.
			var __ret = JNIEnv.NewString (__this.GetPathFromDeepLink (urlPath));
			return __ret;
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='getPathFromDeepLink' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPathFromDeepLink", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetPathFromDeepLink_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetPathFromDeepLink (string urlPath)
		{
			const string __id = "getPathFromDeepLink.(Ljava/lang/String;)Ljava/lang/String;";
			var native_urlPath = JNIEnv.NewString (urlPath);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_urlPath);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Unlike GetNativeAppUrlWithBaseURL, the result is declared nullable and has no !,
				// so a null Java string comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_urlPath);
			}
		}

		/// <summary>
		/// Delegate cache for handleApplink callbacks.
		/// </summary>
		static Delegate? cb_handleApplink_Landroid_net_Uri_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetHandleApplink_Landroid_net_Uri_Handler ()
		{
			if (cb_handleApplink_Landroid_net_Uri_ == null)
				cb_handleApplink_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HandleApplink_Landroid_net_Uri_);
			return cb_handleApplink_Landroid_net_Uri_;
		}

		static bool n_HandleApplink_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkUri)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// No ! here: a null Uri reaches the override as null.
			var linkUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_linkUri, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HandleApplink (linkUri);
			return __ret;
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='handleApplink' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("handleApplink", "(Landroid/net/Uri;)Z", "GetHandleApplink_Landroid_net_Uri_Handler")]
		public virtual unsafe bool HandleApplink (global::Android.Net.Uri? linkUri)
		{
			const string __id = "handleApplink.(Landroid/net/Uri;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((linkUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) linkUri).Handle);
				// Returns the Java boolean as a C# bool, with no reference to release.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (linkUri);
			}
		}

		/// <summary>
		/// Cache for the one-argument loadConfigurations. Its lowercase Java spelling keeps it
		/// apart from the cache of the two-argument LoadConfigurations.
		/// </summary>
		static Delegate? cb_loadConfigurations_Lcom_quavivo_aar_NORNENIAConfigurations_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetLoadConfigurations_Lcom_quavivo_aar_NORNENIAConfigurations_Handler ()
		{
			if (cb_loadConfigurations_Lcom_quavivo_aar_NORNENIAConfigurations_ == null)
				cb_loadConfigurations_Lcom_quavivo_aar_NORNENIAConfigurations_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LoadConfigurations_Lcom_quavivo_aar_NORNENIAConfigurations_);
			return cb_loadConfigurations_Lcom_quavivo_aar_NORNENIAConfigurations_;
		}

		static void n_LoadConfigurations_Lcom_quavivo_aar_NORNENIAConfigurations_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configs)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the configurations reference for the one-argument override.
			var configs = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAConfigurations> (native_configs, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadConfigurations (configs);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='loadConfigurations' and count(parameter)=1 and parameter[1][@type='com.quavivo.aar.NORNENIAConfigurations']]"
		[Register ("loadConfigurations", "(Lcom/quavivo/aar/NORNENIAConfigurations;)V", "GetLoadConfigurations_Lcom_quavivo_aar_NORNENIAConfigurations_Handler")]
		public virtual unsafe void LoadConfigurations (global::Com.Quavivo.Aar.NORNENIAConfigurations? configs)
		{
			// Lowercase Java name, unlike the two-argument overload's id.
			const string __id = "loadConfigurations.(Lcom/quavivo/aar/NORNENIAConfigurations;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((configs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configs).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (configs);
			}
		}

		/// <summary>
		/// Delegate cache for onActivityResult callbacks.
		/// </summary>
		static Delegate? cb_onActivityResult_IILandroid_content_Intent_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetOnActivityResult_IILandroid_content_Intent_Handler ()
		{
			if (cb_onActivityResult_IILandroid_content_Intent_ == null)
				cb_onActivityResult_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_OnActivityResult_IILandroid_content_Intent_);
			return cb_onActivityResult_IILandroid_content_Intent_;
		}

		/// <summary>
		/// The two JNI ints arrive by value; only the Intent is a reference, and it may be null
		/// since no ! is applied.
		/// </summary>
		static void n_OnActivityResult_IILandroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, int requestCode, int resultCode, IntPtr native_intent)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			__this.OnActivityResult (requestCode, resultCode, intent);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='onActivityResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
		[Register ("onActivityResult", "(IILandroid/content/Intent;)V", "GetOnActivityResult_IILandroid_content_Intent_Handler")]
		public virtual unsafe void OnActivityResult (int requestCode, int resultCode, global::Android.Content.Intent? intent)
		{
			const string __id = "onActivityResult.(IILandroid/content/Intent;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// Request code and result code go in slots 0 and 1 in that order. Swapping them
				// would go unnoticed because both are ints; for example, a request code of 7 would
				// be read as the result code.
				__args [0] = new global::Java.Interop.JniArgumentValue (requestCode);
				__args [1] = new global::Java.Interop.JniArgumentValue (resultCode);
				__args [2] = new global::Java.Interop.JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Delegate cache for onActivityTrackerCallback.
		/// </summary>
		static Delegate? cb_onActivityTrackerCallback;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetOnActivityTrackerCallbackHandler ()
		{
			if (cb_onActivityTrackerCallback == null)
				cb_onActivityTrackerCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OnActivityTrackerCallback);
			return cb_onActivityTrackerCallback;
		}

		static IntPtr n_OnActivityTrackerCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's tracker object to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.OnActivityTrackerCallback ());
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='onActivityTrackerCallback' and count(parameter)=0]"
		[Register ("onActivityTrackerCallback", "()Lcom/quavivo/aar/ActivityLifecycleTracker$ActivityLifecycleTrackerInterface;", "GetOnActivityTrackerCallbackHandler")]
		public virtual unsafe global::Com.Quavivo.Aar.ActivityLifecycleTracker.IActivityLifecycleTrackerInterface? OnActivityTrackerCallback ()
		{
			const string __id = "onActivityTrackerCallback.()Lcom/quavivo/aar/ActivityLifecycleTracker$ActivityLifecycleTrackerInterface;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The return type is an interface. When the Java object has no managed peer, the
				// runtime wraps it in that interface's invoker.
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ActivityLifecycleTracker.IActivityLifecycleTrackerInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onBackPressedHandled.
		/// </summary>
		static Delegate? cb_onBackPressedHandled;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetOnBackPressedHandledHandler ()
		{
			if (cb_onBackPressedHandled == null)
				cb_onBackPressedHandled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OnBackPressedHandled);
			return cb_onBackPressedHandled;
		}

		static bool n_OnBackPressedHandled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's bool directly as a JNI boolean.
			bool __ret = __this.OnBackPressedHandled ();
			return __ret;
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='onBackPressedHandled' and count(parameter)=0]"
		[Register ("onBackPressedHandled", "()Z", "GetOnBackPressedHandledHandler")]
		public virtual unsafe bool OnBackPressedHandled ()
		{
			const string __id = "onBackPressedHandled.()Z";
			try {
				// The Java boolean comes back as a C# bool, with no reference to release.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onCamerControlCallback, named as the Java method is.
		/// </summary>
		static Delegate? cb_onCamerControlCallback;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetOnCamerControlCallbackHandler ()
		{
			if (cb_onCamerControlCallback == null)
				cb_onCamerControlCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OnCamerControlCallback);
			return cb_onCamerControlCallback;
		}

		static IntPtr n_OnCamerControlCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's camera-control callback object to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.OnCamerControlCallback ());
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='onCamerControlCallback' and count(parameter)=0]"
		[Register ("onCamerControlCallback", "()Lcom/quavivo/aar/CameraControl$CameraControlInterface;", "GetOnCamerControlCallbackHandler")]
		public virtual unsafe global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface? OnCamerControlCallback ()
		{
			const string __id = "onCamerControlCallback.()Lcom/quavivo/aar/CameraControl$CameraControlInterface;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned interface object, creating an invoker when it has no managed
				// peer.
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onFileControlCallback.
		/// </summary>
		static Delegate? cb_onFileControlCallback;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetOnFileControlCallbackHandler ()
		{
			if (cb_onFileControlCallback == null)
				cb_onFileControlCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OnFileControlCallback);
			return cb_onFileControlCallback;
		}

		static IntPtr n_OnFileControlCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's file-control callback to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.OnFileControlCallback ());
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='onFileControlCallback' and count(parameter)=0]"
		[Register ("onFileControlCallback", "()Lcom/quavivo/aar/FileControl$FileControlInterface;", "GetOnFileControlCallbackHandler")]
		public virtual unsafe global::Com.Quavivo.Aar.FileControl.IFileControlInterface? OnFileControlCallback ()
		{
			const string __id = "onFileControlCallback.()Lcom/quavivo/aar/FileControl$FileControlInterface;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned file-control interface object, or yields null when Java
				// returns none.
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.FileControl.IFileControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onRequestPermissionsResult; its name encodes the int, String[] and
		/// int[] parameters.
		/// </summary>
		static Delegate? cb_onRequestPermissionsResult_IarrayLjava_lang_String_arrayI;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetOnRequestPermissionsResult_IarrayLjava_lang_String_arrayIHandler ()
		{
			if (cb_onRequestPermissionsResult_IarrayLjava_lang_String_arrayI == null)
				cb_onRequestPermissionsResult_IarrayLjava_lang_String_arrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnRequestPermissionsResult_IarrayLjava_lang_String_arrayI);
			return cb_onRequestPermissionsResult_IarrayLjava_lang_String_arrayI;
		}

		/// <summary>
		/// The _JniMarshal_PPILL_V shape takes env, this, an int by value and two array references,
		/// and returns nothing.
		/// </summary>
		static void n_OnRequestPermissionsResult_IarrayLjava_lang_String_arrayI (IntPtr jnienv, IntPtr native__this, int requestCode, IntPtr native_permissions, IntPtr native_grantResults)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies each Java array into a new managed array, so the override receives
			// copies, not views of the Java arrays.
			var permissions = (string[]?) JNIEnv.GetArray (native_permissions, JniHandleOwnership.DoNotTransfer, typeof (string));
			var grantResults = (int[]?) JNIEnv.GetArray (native_grantResults, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The ! only suppresses nullable warnings; if Java passed a null array, the override
			// receives null.
			__this.OnRequestPermissionsResult (requestCode, permissions!, grantResults!);
			// After the override returns, any changes it made are copied back into the Java arrays
			// so the Java caller sees them. If the override sets grantResults[0] to 0, that 0 is
			// written into the Java int[] here. A null array is skipped.
			if (permissions != null)
				JNIEnv.CopyArray (permissions, native_permissions);
			if (grantResults != null)
				JNIEnv.CopyArray (grantResults, native_grantResults);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='onRequestPermissionsResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='int[]']]"
		[Register ("onRequestPermissionsResult", "(I[Ljava/lang/String;[I)V", "GetOnRequestPermissionsResult_IarrayLjava_lang_String_arrayIHandler")]
		public virtual unsafe void OnRequestPermissionsResult (int requestCode, string[] permissions, int[] grantResults)
		{
			const string __id = "onRequestPermissionsResult.(I[Ljava/lang/String;[I)V";
			// NewArray creates Java copies of the managed arrays, and the Java method works on
			// those copies.
			var native_permissions = JNIEnv.NewArray (permissions);
			var native_grantResults = JNIEnv.NewArray (grantResults);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (requestCode);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_permissions);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_grantResults);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call the Java arrays are copied back into the managed ones, so changes
				// Java made reach the caller, and then the local references are freed. Both steps
				// are skipped for a null array.
				if (permissions != null) {
					JNIEnv.CopyArray (native_permissions, permissions);
					JNIEnv.DeleteLocalRef (native_permissions);
				}
				if (grantResults != null) {
					JNIEnv.CopyArray (native_grantResults, grantResults);
					JNIEnv.DeleteLocalRef (native_grantResults);
				}
				// Keeps the managed arrays reachable until the copy-back has finished.
				GC.KeepAlive (permissions);
				GC.KeepAlive (grantResults);
			}
		}

		/// <summary>
		/// Delegate cache for onScannerControlCallback.
		/// </summary>
		static Delegate? cb_onScannerControlCallback;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetOnScannerControlCallbackHandler ()
		{
			if (cb_onScannerControlCallback == null)
				cb_onScannerControlCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OnScannerControlCallback);
			return cb_onScannerControlCallback;
		}

		static IntPtr n_OnScannerControlCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's scanner-control callback to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.OnScannerControlCallback ());
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='onScannerControlCallback' and count(parameter)=0]"
		[Register ("onScannerControlCallback", "()Lcom/quavivo/aar/ScannerControl$ScannerControlInterface;", "GetOnScannerControlCallbackHandler")]
		public virtual unsafe global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface? OnScannerControlCallback ()
		{
			const string __id = "onScannerControlCallback.()Lcom/quavivo/aar/ScannerControl$ScannerControlInterface;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned scanner-control interface object, or yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onSocialSharingCallback.
		/// </summary>
		static Delegate? cb_onSocialSharingCallback;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetOnSocialSharingCallbackHandler ()
		{
			if (cb_onSocialSharingCallback == null)
				cb_onSocialSharingCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OnSocialSharingCallback);
			return cb_onSocialSharingCallback;
		}

		static IntPtr n_OnSocialSharingCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's social-sharing callback to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.OnSocialSharingCallback ());
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='onSocialSharingCallback' and count(parameter)=0]"
		[Register ("onSocialSharingCallback", "()Lcom/quavivo/aar/SocialSharingControl$SocialSharingControlInterface;", "GetOnSocialSharingCallbackHandler")]
		public virtual unsafe global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface? OnSocialSharingCallback ()
		{
			const string __id = "onSocialSharingCallback.()Lcom/quavivo/aar/SocialSharingControl$SocialSharingControlInterface;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned social-sharing interface object, or yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for openBrowserTab callbacks.
		/// </summary>
		static Delegate? cb_openBrowserTab_Ljava_lang_String_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetOpenBrowserTab_Ljava_lang_String_Handler ()
		{
			if (cb_openBrowserTab_Ljava_lang_String_ == null)
				cb_openBrowserTab_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OpenBrowserTab_Ljava_lang_String_);
			return cb_openBrowserTab_Ljava_lang_String_;
		}

		static void n_OpenBrowserTab_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the URL into a managed string for the override.
			var url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
			__this.OpenBrowserTab (url);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='openBrowserTab' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("openBrowserTab", "(Ljava/lang/String;)V", "GetOpenBrowserTab_Ljava_lang_String_Handler")]
		public virtual unsafe void OpenBrowserTab (string url)
		{
			const string __id = "openBrowserTab.(Ljava/lang/String;)V";
			// The URL's local reference is freed in the finally block after the virtual call.
			var native_url = JNIEnv.NewString (url);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_url);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='paLog' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("paLog", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void PaLog (string tag, string message)
		{
			// Static logging entry: both strings become Java strings before the call, and both
			// references are freed afterwards.
			const string __id = "paLog.(Ljava/lang/String;Ljava/lang/String;)V";
			var native_tag = JNIEnv.NewString (tag);
			var native_message = JNIEnv.NewString (message);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_tag);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_message);
				// Tag in slot 0 and message in slot 1, matching the signature; both are strings,
				// so a swap would not be caught.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// Delegate cache for processWebviewNavigationAction callbacks.
		/// </summary>
		static Delegate? cb_processWebviewNavigationAction_Ljava_lang_String_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetProcessWebviewNavigationAction_Ljava_lang_String_Handler ()
		{
			if (cb_processWebviewNavigationAction_Ljava_lang_String_ == null)
				cb_processWebviewNavigationAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProcessWebviewNavigationAction_Ljava_lang_String_);
			return cb_processWebviewNavigationAction_Ljava_lang_String_;
		}

		static IntPtr n_ProcessWebviewNavigationAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_navigationActionUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var navigationActionUrl = JNIEnv.GetString (native_navigationActionUrl, JniHandleOwnership.DoNotTransfer)!;
			// The override returns a Java.Lang.Boolean object, not a bool, so it goes back as a
			// reference; Java receives a boxed Boolean or null.
			var __ret = JNIEnv.ToLocalJniHandle (__this.ProcessWebviewNavigationAction (navigationActionUrl));
			return __ret;
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='processWebviewNavigationAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("processWebviewNavigationAction", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetProcessWebviewNavigationAction_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Boolean? ProcessWebviewNavigationAction (string navigationActionUrl)
		{
			const string __id = "processWebviewNavigationAction.(Ljava/lang/String;)Ljava/lang/Boolean;";
			var native_navigationActionUrl = JNIEnv.NewString (navigationActionUrl);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_navigationActionUrl);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is a boxed Java Boolean with three possible outcomes: true, false or
				// null. Callers must check for null before reading its value.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_navigationActionUrl);
			}
		}

		/// <summary>
		/// Delegate cache for showToastMessage callbacks.
		/// </summary>
		static Delegate? cb_showToastMessage_Ljava_lang_String_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetShowToastMessage_Ljava_lang_String_Handler ()
		{
			if (cb_showToastMessage_Ljava_lang_String_ == null)
				cb_showToastMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowToastMessage_Ljava_lang_String_);
			return cb_showToastMessage_Ljava_lang_String_;
		}

		static void n_ShowToastMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches the copied message text to the override.
			__this.ShowToastMessage (message);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='showToastMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("showToastMessage", "(Ljava/lang/String;)V", "GetShowToastMessage_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowToastMessage (string message)
		{
			const string __id = "showToastMessage.(Ljava/lang/String;)V";
			// The message string's local reference is freed after the call.
			var native_message = JNIEnv.NewString (message);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// Delegate cache for startDocumentScan; both parameters are strings.
		/// </summary>
		static Delegate? cb_startDocumentScan_Ljava_lang_String_Ljava_lang_String_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetStartDocumentScan_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_startDocumentScan_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_startDocumentScan_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartDocumentScan_Ljava_lang_String_Ljava_lang_String_);
			return cb_startDocumentScan_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_StartDocumentScan_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action, IntPtr native_position)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer)!;
			// The action and position strings are copied separately; the JNI frame keeps ownership
			// of both originals.
			var position = JNIEnv.GetString (native_position, JniHandleOwnership.DoNotTransfer)!;
			__this.StartDocumentScan (action, position);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='startDocumentScan' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("startDocumentScan", "(Ljava/lang/String;Ljava/lang/String;)V", "GetStartDocumentScan_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void StartDocumentScan (string action, string position)
		{
			const string __id = "startDocumentScan.(Ljava/lang/String;Ljava/lang/String;)V";
			var native_action = JNIEnv.NewString (action);
			// Two local references are created before the try, and both are deleted in the finally
			// block.
			var native_position = JNIEnv.NewString (position);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_action);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_position);
				// Action goes in slot 0 and position in slot 1; both are strings, so the order is
				// checked only by the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_action);
				JNIEnv.DeleteLocalRef (native_position);
			}
		}

		/// <summary>
		/// Delegate cache for unInitialize callbacks.
		/// </summary>
		static Delegate? cb_unInitialize;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetUnInitializeHandler ()
		{
			if (cb_unInitialize == null)
				cb_unInitialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UnInitialize);
			return cb_unInitialize;
		}

		static void n_UnInitialize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the managed override of UnInitialize.
			__this.UnInitialize ();
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='unInitialize' and count(parameter)=0]"
		[Register ("unInitialize", "()V", "GetUnInitializeHandler")]
		public virtual unsafe void UnInitialize ()
		{
			const string __id = "unInitialize.()V";
			try {
				// Parameterless virtual call, dispatched like the other void instance methods.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for updateData callbacks.
		/// </summary>
		static Delegate? cb_updateData;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetUpdateDataHandler ()
		{
			if (cb_updateData == null)
				cb_updateData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateData);
			return cb_updateData;
		}

		static void n_UpdateData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the managed override of UpdateData.
			__this.UpdateData ();
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='updateData' and count(parameter)=0]"
		[Register ("updateData", "()V", "GetUpdateDataHandler")]
		public virtual unsafe void UpdateData ()
		{
			const string __id = "updateData.()V";
			try {
				// Parameterless virtual call with no arguments to marshal.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for writeToFile callbacks.
		/// </summary>
		static Delegate? cb_writeToFile_Ljava_lang_String_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		static Delegate GetWriteToFile_Ljava_lang_String_Handler ()
		{
			if (cb_writeToFile_Ljava_lang_String_ == null)
				cb_writeToFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteToFile_Ljava_lang_String_);
			return cb_writeToFile_Ljava_lang_String_;
		}

		static void n_WriteToFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the data string for the override; Java keeps the original.
			var data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteToFile (data);
		}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/method[@name='writeToFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("writeToFile", "(Ljava/lang/String;)V", "GetWriteToFile_Ljava_lang_String_Handler")]
		public virtual unsafe void WriteToFile (string data)
		{
			const string __id = "writeToFile.(Ljava/lang/String;)V";
			// The data string's local reference is freed after the call.
			var native_data = JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// One of four events that share a single listener implementor. Subscribing through any of
		/// them installs that implementor on the Java object through SetPluginsEventListener.
		/// </summary>
		public event EventHandler<DeviceSessionFailedWithErrorEventArgs> DeviceSessionFailedWithError {
			add {
				// On a subscription with no live implementor, EventHelper builds one with
				// __CreateIPAMPluginsListenerImplementor, passes it to SetPluginsEventListener and
				// stores it weakly. Later subscriptions find it through the weak reference and
				// only add their handler to it.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Quavivo.Aar.IPAMPluginsListener, global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor> (
						ref weak_implementor_SetPluginsEventListener,
						__CreateIPAMPluginsListenerImplementor,
						SetPluginsEventListener,
						(__h) => __h.OnDeviceSessionFailedWithErrorHandler += value);
			}
			remove {
				// Removes the handler from the implementor. When __IsEmpty then reports no
				// handlers left on it, SetPluginsEventListener(null) is called, and the Java side
				// no longer holds the listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Quavivo.Aar.IPAMPluginsListener, global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor>(
						ref weak_implementor_SetPluginsEventListener,
						global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor.__IsEmpty,
						(__v) => SetPluginsEventListener (null),
						(__h) => __h.OnDeviceSessionFailedWithErrorHandler -= value);
			}
		}

		/// <summary>
		/// Shares the implementor with the other three events. Subscribing here while another event
		/// already has handlers does not call SetPluginsEventListener again.
		/// </summary>
		public event EventHandler<DeviceSessionFinishedEventArgs> DeviceSessionFinished {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Quavivo.Aar.IPAMPluginsListener, global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor> (
						ref weak_implementor_SetPluginsEventListener,
						__CreateIPAMPluginsListenerImplementor,
						SetPluginsEventListener,
						(__h) => __h.OnDeviceSessionFinishedHandler += value);
			}
			remove {
				// Whether the listener stays registered after this removal depends on __IsEmpty
				// for the whole implementor, not on this event alone.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Quavivo.Aar.IPAMPluginsListener, global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor>(
						ref weak_implementor_SetPluginsEventListener,
						global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor.__IsEmpty,
						(__v) => SetPluginsEventListener (null),
						(__h) => __h.OnDeviceSessionFinishedHandler -= value);
			}
		}

		/// <summary>
		/// Only the handler field touched on the implementor differs from the other events;
		/// registration and teardown are shared.
		/// </summary>
		public event EventHandler<WebServiceFailedWithErrorEventArgs> WebServiceFailedWithError {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Quavivo.Aar.IPAMPluginsListener, global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor> (
						ref weak_implementor_SetPluginsEventListener,
						__CreateIPAMPluginsListenerImplementor,
						SetPluginsEventListener,
						(__h) => __h.OnWebServiceFailedWithErrorHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Quavivo.Aar.IPAMPluginsListener, global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor>(
						ref weak_implementor_SetPluginsEventListener,
						global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor.__IsEmpty,
						(__v) => SetPluginsEventListener (null),
						(__h) => __h.OnWebServiceFailedWithErrorHandler -= value);
			}
		}

		/// <summary>
		/// Same shared registration path as the other three events, with its own handler field on
		/// the implementor.
		/// </summary>
		public event EventHandler<WebServiceResponseEventArgs> WebServiceResponse {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Quavivo.Aar.IPAMPluginsListener, global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor> (
						ref weak_implementor_SetPluginsEventListener,
						__CreateIPAMPluginsListenerImplementor,
						SetPluginsEventListener,
						(__h) => __h.OnWebServiceResponseHandler += value);
			}
			remove {
				// Unregistering happens only once the shared implementor is empty, whichever event
				// lost the last handler.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Quavivo.Aar.IPAMPluginsListener, global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor>(
						ref weak_implementor_SetPluginsEventListener,
						global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor.__IsEmpty,
						(__v) => SetPluginsEventListener (null),
						(__h) => __h.OnWebServiceResponseHandler -= value);
			}
		}

		/// <summary>
		/// Factory passed to EventHelper; it runs only when no live implementor is found and hands
		/// this wrapper to the new implementor.
		/// </summary>
		global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor __CreateIPAMPluginsListenerImplementor ()
		{
			return new global::Com.Quavivo.Aar.IPAMPluginsListenerImplementor (this);
		}

		/// <summary>
		/// Weak, so this wrapper alone does not keep the implementor alive. If the implementor has
		/// been collected, the next subscription creates and registers a new one.
		/// </summary>
		global::System.WeakReference? weak_implementor_SetPluginsEventListener;

	/// <summary>
	/// Binds the Java instance field pluginsDelegate. Reads and writes go straight to the field
	/// without calling any Java method, so they bypass whatever SetPluginsEventListener does.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("pluginsDelegate")]
	public global::Com.Quavivo.Aar.IPAMPluginsListener PluginsDelegate {
		get {
			// Field ids are the field name, a dot, then its type signature, with no parentheses.
			const string __id = "pluginsDelegate.Lcom/quavivo/aar/NORNENIAPluginsListener;";
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// TransferLocalRef hands the field's local reference to the wrapper. The ! only
			// suppresses warnings, so an unset field still reads as null.
			return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.IPAMPluginsListener> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "pluginsDelegate.Lcom/quavivo/aar/NORNENIAPluginsListener;";
			// ToLocalJniHandle creates a fresh local reference for the value. Once stored, the
			// Java field holds its own reference, so the local one can be deleted right after.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				// Deleted in finally, so the local reference is released even if setting the field
				// throws.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}


		// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavivo.aar']/class[@name='JSWebviewInterface']/interface[@name='JSWebviewInterface.MyCallbackInterface']"
		[Register ("com/quavivo/aar/JSWebviewInterface$MyCallbackInterface", DoNotGenerateAcw=true)]
		internal class IMyCallbackInterfaceInvoker : global::Java.Lang.Object, IMyCallbackInterface {
			/// <summary>
			/// Member table for the nested Java interface, separate from the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/JSWebviewInterface$MyCallbackInterface", typeof (IMyCallbackInterfaceInvoker));

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, not the interface. The
			/// method IDs below are resolved against this class.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface class itself, used by Validate for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete object's class, so lookups target the actual implementation
				// behind the interface.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// new hides Java.Lang.Object.GetObject. This version returns the interface view of a
			/// handle through the runtime's peer lookup, which creates an invoker when needed.
			/// </summary>
			public static new IMyCallbackInterface? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IMyCallbackInterface> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before the wrapper takes the handle, so an
			/// object that does not implement the interface is rejected before any ownership
			/// transfer.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// For example, a handle to a java.lang.String fails this check and throws
				// InvalidCastException naming java.lang.String as the source type.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.quavivo.aar.JSWebviewInterface.MyCallbackInterface"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference before base disposal releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroed so a second Dispose skips the delete instead of releasing the same global
				// reference twice.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The handle is checked by Validate before the base constructor stores it with the
			/// given ownership.
			/// </summary>
			public IMyCallbackInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass needs the handle set by the base constructor, which is why this
				// runs in the constructor body.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// Promoted to a global reference because a local reference would be invalid once
				// the current JNI frame returns. The local one is deleted right after.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for getActivity, used when a managed class implements the interface
			/// and Java calls it.
			/// </summary>
			static Delegate? cb_getActivity;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

			static Delegate GetGetActivityHandler ()
			{
				if (cb_getActivity == null)
					cb_getActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActivity);
				return cb_getActivity;
			}

			/// <summary>
			/// Runs when Java calls getActivity on a managed implementation of the interface.
			/// </summary>
			static IntPtr n_GetActivity (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the managed implementation behind the Java peer and reads its Activity
				// property.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface.IMyCallbackInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Hands Java a new local reference to the Activity returned by the managed
				// implementation.
				return JNIEnv.ToLocalJniHandle (__this.Activity);
			}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

			/// <summary>
			/// Invoker side: a C# read calls getActivity on the wrapped Java object.
			/// </summary>
			public global::Android.App.Activity? Activity {
				get {
					// The method ID is looked up once per invoker instance against class_ref and
					// reused afterwards; the check takes no lock.
					if (id_getActivity == IntPtr.Zero)
						id_getActivity = JNIEnv.GetMethodID (class_ref, "getActivity", "()Landroid/app/Activity;");
					// CallObjectMethod makes a virtual call on the Java object. TransferLocalRef
					// lets the wrapper release the returned reference.
					return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getActivity), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Per-instance cache for the getActivity method ID; zero until first use.
			/// </summary>
			IntPtr id_getActivity;

			/// <summary>
			/// Delegate cache for the error callback.
			/// </summary>
			static Delegate? cb_error_Ljava_lang_Object_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

			static Delegate GetError_Ljava_lang_Object_Handler ()
			{
				if (cb_error_Ljava_lang_Object_ == null)
					cb_error_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Error_Ljava_lang_Object_);
				return cb_error_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java calls this when a managed implementation's error method is invoked.
			/// </summary>
			static void n_Error_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface.IMyCallbackInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The error payload is an untyped Java object, wrapped here without taking
				// ownership.
				var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.Error (p0);
			}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

			/// <summary>
			/// Invoker side: forwards the call to the Java object's error method with one object
			/// argument.
			/// </summary>
			public unsafe void Error (global::Java.Lang.Object? p0)
			{
				// Resolved against the concrete class on first call, then cached in the field
				// below.
				if (id_error_Ljava_lang_Object_ == IntPtr.Zero)
					id_error_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/Object;)V");
				JValue* __args = stackalloc JValue [1];
				// JValue takes p0's handle as is, without creating a new reference.
				__args [0] = new JValue (p0);
				// Virtual JNI call on the wrapped object; the Java implementation decides what the
				// error means.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_error_Ljava_lang_Object_, __args);
			}

			/// <summary>
			/// Per-instance cache for the error method ID.
			/// </summary>
			IntPtr id_error_Ljava_lang_Object_;

			/// <summary>
			/// Delegate cache for the success callback.
			/// </summary>
			static Delegate? cb_success_Ljava_lang_Object_;
#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

			static Delegate GetSuccess_Ljava_lang_Object_Handler ()
			{
				if (cb_success_Ljava_lang_Object_ == null)
					cb_success_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Success_Ljava_lang_Object_);
				return cb_success_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java calls this when a managed implementation's success method is invoked.
			/// </summary>
			static void n_Success_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface.IMyCallbackInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The success payload is also an untyped Java object, wrapped without taking
				// ownership.
				var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.Success (p0);
			}

#pragma warning restore CA1416, CA1417, CA1422
#pragma warning disable CA1416, CA1417, CA1422

			/// <summary>
			/// Invoker side: forwards to the Java object's success method with one object argument.
			/// </summary>
			public unsafe void Success (global::Java.Lang.Object? p0)
			{
				// Looked up once per invoker against the concrete class; the check takes no lock.
				if (id_success_Ljava_lang_Object_ == IntPtr.Zero)
					id_success_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "success", "(Ljava/lang/Object;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Virtual JNI call on the wrapped object, with the argument block built just
				// above.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_success_Ljava_lang_Object_, __args);
			}

			/// <summary>
			/// Per-instance cache for the success method ID.
			/// </summary>
			IntPtr id_success_Ljava_lang_Object_;
		}

		/// <summary>
		/// The third string names the invoker type the runtime uses when a Java object reaches C#
		/// typed as this interface, for example through GetObject&lt;IMyCallbackInterface&gt;.
		/// </summary>
		[Register ("com/quavivo/aar/JSWebviewInterface$MyCallbackInterface", "", "Com.Quavivo.Aar.JSWebviewInterface/IMyCallbackInterfaceInvoker")]
		public interface IMyCallbackInterface : IJavaObject, IJavaPeerable {
			global::Android.App.Activity? Activity {
				// The third string names the handler and the assembly-qualified invoker type.
				// Renaming the handler or the invoker, or moving it out of NORNENIABindingDroidLib,
				// breaks dispatch from Java to a managed implementation of this interface. The
				// failure shows only at run time.
				[Register ("getActivity", "()Landroid/app/Activity;", "GetGetActivityHandler:Com.Quavivo.Aar.JSWebviewInterface/IMyCallbackInterfaceInvoker, NORNENIABindingDroidLib")]
				get;
			}

			/// <summary>
			/// Both callbacks take a plain java.lang.Object, so an implementation receives a
			/// Java.Lang.Object wrapper and must inspect or cast it itself.
			/// </summary>
			[Register ("error", "(Ljava/lang/Object;)V", "GetError_Ljava_lang_Object_Handler:Com.Quavivo.Aar.JSWebviewInterface/IMyCallbackInterfaceInvoker, NORNENIABindingDroidLib")]
			void Error (global::Java.Lang.Object? p0);

			/// <summary>
			/// Has the same Java signature as error, so only the method name distinguishes the two
			/// in the id and in the handler lookup.
			/// </summary>
			[Register ("success", "(Ljava/lang/Object;)V", "GetSuccess_Ljava_lang_Object_Handler:Com.Quavivo.Aar.JSWebviewInterface/IMyCallbackInterfaceInvoker, NORNENIABindingDroidLib")]
			void Success (global::Java.Lang.Object? p0);
		}
	}
}
