/*
 * Exposes a Java sharing class to C# through JNI. Each public virtual method turns its managed
 * arguments into JNI values, calls the Java method with the matching signature on the peer object,
 * and then releases any local references it made. The static n_ methods carry calls the other way,
 * from Java into managed overrides; each is wrapped in a delegate that is built on first request
 * and cached in a static field. Method and field lookups go through the _members table, which is
 * keyed by the Java class name. A nested interface and its invoker class carry result and error
 * callbacks, and the IDelegate property reads and writes the Java field that holds that callback
 * object.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Quavivo.Aar
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']"
	[global::Android.Runtime.Register ("com/quavivo/aar/SocialSharingControl", DoNotGenerateAcw=true)]
	public class SocialSharingControl : global::Java.Lang.Object {
		/// <summary>
		/// Peer member table for the Java class. Every constructor, method and field call below
		/// resolves its JNI ID through it, using "name.signature" strings that must match the Java
		/// declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/SocialSharingControl", typeof (SocialSharingControl));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the peer table rather than looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table makes the base-class JNI plumbing use this class's cached
		/// IDs.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report to the Java.Lang.Object base the Java class and
		/// managed type that this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the incoming reference.
		/// </summary>
		protected SocialSharingControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/constructor[@name='SocialSharingControl' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public unsafe SocialSharingControl (global::Android.App.Activity context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this peer is already bound to a Java object, for example
			// when Java created it, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot for the Activity, allocated on the stack and valid only for
				// this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Activity is sent to Java as a null reference (IntPtr.Zero) instead of
				// throwing here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Starts creating the Java object through the Activity constructor. Passing
				// GetType() instead of the declared type lets a managed subclass map to its own
				// Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;)V", GetType (), __args);
				// The new handle is bound to this wrapper before FinishCreateInstance so that step
				// works on the same object; TransferLocalRef hands the local reference to the
				// wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;)V", this, __args);
			} finally {
				// Keeps the managed Activity wrapper reachable until the JNI calls are done, so
				// its Java reference is not released mid-call.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of checkForPermissions; it stays null until
		/// its handler is first requested.
		/// </summary>
		static Delegate? cb_checkForPermissions;
		/// <summary>
		/// Named by the third argument of the Register attribute on CheckForPermissions. It creates
		/// the delegate once and returns the same instance afterwards, which also keeps that
		/// delegate referenced.
		/// </summary>
		static Delegate GetCheckForPermissionsHandler ()
		{
			if (cb_checkForPermissions is null)
				cb_checkForPermissions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckForPermissions);
			return cb_checkForPermissions;
		}

		/// <summary>
		/// Runs when Java calls checkForPermissions on an object whose managed class overrides it.
		/// It looks up the existing managed peer (DoNotTransfer leaves the reference with Java) and
		/// dispatches virtually.
		/// </summary>
		static bool n_CheckForPermissions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CheckForPermissions ();
		}

		[Register ("checkForPermissions", "()Z", "GetCheckForPermissionsHandler")]
		public virtual unsafe bool CheckForPermissions ()
		{
			// The ID has the form "javaName.signature"; "()Z" means no parameters and a boolean
			// result.
			const string __id = "checkForPermissions.()Z";
			try {
				// A null argument pointer is passed because the method takes no parameters.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_sendEmail_Ljava_lang_String_;
		/// <summary>
		/// Handler factory named in the Register attribute of SendEmail; it caches its delegate the
		/// same way.
		/// </summary>
		static Delegate GetSendEmail_Ljava_lang_String_Handler ()
		{
			if (cb_sendEmail_Ljava_lang_String_ is null)
				cb_sendEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendEmail_Ljava_lang_String_);
			return cb_sendEmail_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string into a managed string before calling the possibly
		/// overridden SendEmail.
		/// </summary>
		static void n_SendEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_emailUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var emailUrl = global::Android.Runtime.JNIEnv.GetString (native_emailUrl, JniHandleOwnership.DoNotTransfer)!;
			__this.SendEmail (emailUrl);
		}

		[Register ("sendEmail", "(Ljava/lang/String;)V", "GetSendEmail_Ljava_lang_String_Handler")]
		public virtual unsafe void SendEmail (string emailUrl)
		{
			const string __id = "sendEmail.(Ljava/lang/String;)V";
			// NewString creates a JNI local reference that holds a copy of the text; it must be
			// freed by this method.
			IntPtr native_emailUrl = JNIEnv.NewString (emailUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_emailUrl);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting in finally frees the local reference even when the Java method throws.
				// Without it, repeated calls from a long-running native frame could fill the JNI
				// local reference table.
				JNIEnv.DeleteLocalRef (native_emailUrl);
			}
		}

		static Delegate? cb_sendSMS_Ljava_lang_String_;
		/// <summary>
		/// Delegate cache for sendSMS, built on the first request.
		/// </summary>
		static Delegate GetSendSMS_Ljava_lang_String_Handler ()
		{
			if (cb_sendSMS_Ljava_lang_String_ is null)
				cb_sendSMS_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendSMS_Ljava_lang_String_);
			return cb_sendSMS_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed bridge for sendSMS; it unwraps the receiver and the string, then calls
		/// SendSMS.
		/// </summary>
		static void n_SendSMS_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			__this.SendSMS (message);
		}

		[Register ("sendSMS", "(Ljava/lang/String;)V", "GetSendSMS_Ljava_lang_String_Handler")]
		public virtual unsafe void SendSMS (string message)
		{
			const string __id = "sendSMS.(Ljava/lang/String;)V";
			// Local string reference for the message, released in the finally block below.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		static Delegate? cb_shareViaSMS;
		/// <summary>
		/// Delegate cache for the no-argument shareViaSMS overload.
		/// </summary>
		static Delegate GetShareViaSMSHandler ()
		{
			if (cb_shareViaSMS is null)
				cb_shareViaSMS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShareViaSMS);
			return cb_shareViaSMS;
		}

		/// <summary>
		/// Bridge for the "()V" overload; it takes no arguments beyond the receiver.
		/// </summary>
		static void n_ShareViaSMS (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShareViaSMS ();
		}

		[Register ("shareViaSMS", "()V", "GetShareViaSMSHandler")]
		public virtual unsafe void ShareViaSMS ()
		{
			const string __id = "shareViaSMS.()V";
			try {
				// This overload is told apart from the JSONObject one only by the "()V" signature
				// in its ID.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_shareViaSMS_Lorg_json_JSONObject_;
		/// <summary>
		/// Delegate cache for the JSONObject overload of shareViaSMS.
		/// </summary>
		static Delegate GetShareViaSMS_Lorg_json_JSONObject_Handler ()
		{
			if (cb_shareViaSMS_Lorg_json_JSONObject_ is null)
				cb_shareViaSMS_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShareViaSMS_Lorg_json_JSONObject_);
			return cb_shareViaSMS_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Wraps the incoming JSONObject handle in a managed peer without taking ownership of the
		/// reference.
		/// </summary>
		static void n_ShareViaSMS_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageObj)
		{
			var __this = global::Java.Lang.Object.GetObject<SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var messageObj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_messageObj, JniHandleOwnership.DoNotTransfer)!;
			__this.ShareViaSMS (messageObj);
		}

		[Register ("shareViaSMS", "(Lorg/json/JSONObject;)V", "GetShareViaSMS_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void ShareViaSMS (global::Org.Json.JSONObject? messageObj)
		{
			const string __id = "shareViaSMS.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null messageObj is passed to Java as a null reference; otherwise the wrapper's
				// existing handle is passed, and no new reference is created.
				__args [0] = new JniArgumentValue ((messageObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) messageObj).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps messageObj alive until Java has received its handle, because its handle is
				// borrowed, not copied.
				global::System.GC.KeepAlive (messageObj);
			}
		}

		static Delegate? cb_showShareSheet_Lorg_json_JSONObject_;
		/// <summary>
		/// Delegate cache for showShareSheet.
		/// </summary>
		static Delegate GetShowShareSheet_Lorg_json_JSONObject_Handler ()
		{
			if (cb_showShareSheet_Lorg_json_JSONObject_ is null)
				cb_showShareSheet_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowShareSheet_Lorg_json_JSONObject_);
			return cb_showShareSheet_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Bridge from Java for showShareSheet; it unwraps the JSONObject the same way as the
		/// shareViaSMS overload.
		/// </summary>
		static void n_ShowShareSheet_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageObj)
		{
			var __this = global::Java.Lang.Object.GetObject<SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var messageObj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_messageObj, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowShareSheet (messageObj);
		}

		[Register ("showShareSheet", "(Lorg/json/JSONObject;)V", "GetShowShareSheet_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void ShowShareSheet (global::Org.Json.JSONObject? messageObj)
		{
			const string __id = "showShareSheet.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null and non-null messageObj are handled as in ShareViaSMS(JSONObject).
				__args [0] = new JniArgumentValue ((messageObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) messageObj).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Needed for the same reason as in ShareViaSMS: the argument's handle is borrowed
				// for the duration of the call.
				global::System.GC.KeepAlive (messageObj);
			}
		}

		static Delegate? cb_showShareSheetEX_Ljava_lang_String_;
		/// <summary>
		/// Delegate cache for showShareSheetEX.
		/// </summary>
		static Delegate GetShowShareSheetEX_Ljava_lang_String_Handler ()
		{
			if (cb_showShareSheetEX_Ljava_lang_String_ is null)
				cb_showShareSheetEX_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowShareSheetEX_Ljava_lang_String_);
			return cb_showShareSheetEX_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridge from Java for showShareSheetEX with a string argument.
		/// </summary>
		static void n_ShowShareSheetEX_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowShareSheetEX (message);
		}

		[Register ("showShareSheetEX", "(Ljava/lang/String;)V", "GetShowShareSheetEX_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowShareSheetEX (string message)
		{
			const string __id = "showShareSheetEX.(Ljava/lang/String;)V";
			// Unlike the JSONObject overloads, a string argument gets a fresh local reference, so
			// it is deleted rather than kept alive.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/field[@name='PERMISSION_SEND_SMS_RQ']"
		[Register ("PERMISSION_SEND_SMS_RQ")]
		public const int PermissionSendSmsRq = 401;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/field[@name='iDelegate']"
		[Register ("iDelegate")]
		public SocialSharingControl.ISocialSharingControlInterface IDelegate {
			// Reads the Java field on every access, with no managed caching. TransferLocalRef
			// gives the returned wrapper ownership of the local reference from GetObjectValue, so
			// nothing is deleted here.
			get {
				// The field ID is the field name followed by its JNI type; the $ marks the nested
				// Java interface.
				const string __id = "iDelegate.Lcom/quavivo/aar/SocialSharingControl$SocialSharingControlInterface;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "iDelegate.Lcom/quavivo/aar/SocialSharingControl$SocialSharingControlInterface;";
				// ToLocalJniHandle makes a temporary local reference to the value. The Java field
				// keeps its own reference after SetValue, so the temporary one is deleted in
				// finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl.SocialSharingControlInterface']"
		[Register ("com/quavivo/aar/SocialSharingControl$SocialSharingControlInterface", "", "Com.Quavivo.Aar.SocialSharingControl/ISocialSharingControlInterfaceInvoker")]
		public interface ISocialSharingControlInterface : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl.SocialSharingControlInterface']/method[@name='didFailWithError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("didFailWithError", "(Ljava/lang/String;)V", "GetDidFailWithError_Ljava_lang_String_Handler:Com.Quavivo.Aar.SocialSharingControl/ISocialSharingControlInterfaceInvoker, NORNENIAPluginsBindingDroidLibrary")]
			void DidFailWithError (string p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl.SocialSharingControlInterface']/method[@name='didFinishWithResult' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("didFinishWithResult", "(Ljava/lang/String;)V", "GetDidFinishWithResult_Ljava_lang_String_Handler:Com.Quavivo.Aar.SocialSharingControl/ISocialSharingControlInterfaceInvoker, NORNENIAPluginsBindingDroidLibrary")]
			void DidFinishWithResult (string p0);

		}

		/// <summary>
		/// Wraps a Java object that implements the callback interface but has no managed
		/// implementation, so managed code can call its two callbacks through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/quavivo/aar/SocialSharingControl$SocialSharingControlInterface", DoNotGenerateAcw=true)]
		internal class ISocialSharingControlInterfaceInvoker : global::Java.Lang.Object, ISocialSharingControlInterface {
			/// <summary>
			/// Separate peer table keyed by the interface's Java name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/SocialSharingControl$SocialSharingControlInterface", typeof (ISocialSharingControlInterfaceInvoker));

			/// <summary>
			/// Handle of the interface type, used by Validate for the instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the wrapped object's own runtime class instead of the interface type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the runtime class of the wrapped object. The constructor sets
			/// it, method IDs are looked up against it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns a managed wrapper for the handle, reusing an existing peer where the runtime
			/// has one.
			/// </summary>
			public static ISocialSharingControlInterface? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ISocialSharingControlInterface> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle of the wrong type throws
			/// InvalidCastException, naming its actual class, before any wrapper state is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.quavivo.aar.SocialSharingControl.SocialSharingControlInterface"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes it, so a second Dispose does not
			/// delete it twice. The base class then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ISocialSharingControlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global reference
				// because class_ref outlives this call, and the local one is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_didFailWithError_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the interface's Register attribute for didFailWithError; the
			/// delegate is built once.
			/// </summary>
			static Delegate GetDidFailWithError_Ljava_lang_String_Handler ()
			{
				if (cb_didFailWithError_Ljava_lang_String_ == null)
					cb_didFailWithError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidFailWithError_Ljava_lang_String_);
				return cb_didFailWithError_Ljava_lang_String_;
			}

			/// <summary>
			/// Lets Java reach a managed implementation of didFailWithError. It converts the string
			/// and dispatches through the interface.
			/// </summary>
			static void n_DidFailWithError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.DidFailWithError (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_didFailWithError_Ljava_lang_String_;
			public unsafe void DidFailWithError (string p0)
			{
				// Looked up on the object's runtime class on first use, then reused for later
				// calls.
				if (id_didFailWithError_Ljava_lang_String_ == IntPtr.Zero)
					id_didFailWithError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFailWithError", "(Ljava/lang/String;)V");
				// Local string reference passed as the only argument and deleted after the call
				// returns.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
					JNIEnv.CallVoidMethod  (Handle, id_didFailWithError_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate? cb_didFinishWithResult_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for didFinishWithResult, with the same lazy caching.
			/// </summary>
			static Delegate GetDidFinishWithResult_Ljava_lang_String_Handler ()
			{
				if (cb_didFinishWithResult_Ljava_lang_String_ == null)
					cb_didFinishWithResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidFinishWithResult_Ljava_lang_String_);
				return cb_didFinishWithResult_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed bridge for didFinishWithResult on a managed implementation.
			/// </summary>
			static void n_DidFinishWithResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.DidFinishWithResult (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the didFinishWithResult method ID, zero until first use.
			/// </summary>
			IntPtr id_didFinishWithResult_Ljava_lang_String_;
			public unsafe void DidFinishWithResult (string p0)
			{
				if (id_didFinishWithResult_Ljava_lang_String_ == IntPtr.Zero)
					id_didFinishWithResult_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFinishWithResult", "(Ljava/lang/String;)V");
				// Same argument handling as DidFailWithError: a new local string reference, freed
				// once CallVoidMethod returns.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
					JNIEnv.CallVoidMethod  (Handle, id_didFinishWithResult_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}
	}
}
