/*
 * Lets managed code drive a Java social-sharing object over JNI, and lets that object report
 * outcomes back through a two-method callback interface that takes strings. Outbound calls go from
 * the public virtual methods through the static _members table, which finds each Java method by
 * name and JNI signature and invokes it virtually on this instance's handle. Each string argument
 * becomes a Java local reference that is deleted once the call returns. Inbound calls work the
 * other way: each static Get...Handler, named in a Register attribute, caches a delegate to an n_
 * method that turns JNI arguments back into managed values and calls the matching virtual or
 * interface member. The nested invoker wraps a Java object that implements the callback interface,
 * so managed code can call into it directly.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Quavivo.Aar {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']"
    [global::Android.Runtime.Register ("com/quavivo/aar/SocialSharingControl", DoNotGenerateAcw=true)]
    public class SocialSharingControl : global::Java.Lang.Object {

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/interface[@name='SocialSharingControlInterface']"
        [global::Android.Runtime.Register ("com/quavivo/aar/SocialSharingControl$SocialSharingControlInterface", "", "Com.Quavivo.Aar.SocialSharingControl/ISocialSharingControlInterfaceInvoker")]
        public interface ISocialSharingControlInterface : global::Android.Runtime.IJavaObject, IDisposable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/interface[@name='SocialSharingControlInterface']/method[@name='didFailWithError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("didFailWithError", "(Ljava/lang/String;)V", "GetDidFailWithError_Ljava_lang_String_Handler:Com.Quavivo.Aar.SocialSharingControl/ISocialSharingControlInterfaceInvoker, NORNENIABindingDroidLib")]
            void DidFailWithError (string p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/interface[@name='SocialSharingControlInterface']/method[@name='didFinishWithResult' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("didFinishWithResult", "(Ljava/lang/String;)V", "GetDidFinishWithResult_Ljava_lang_String_Handler:Com.Quavivo.Aar.SocialSharingControl/ISocialSharingControlInterfaceInvoker, NORNENIABindingDroidLib")]
            void DidFinishWithResult (string p0);

        }

        /// <summary>
        /// Wraps a Java object that implements the callback interface, for example a value read
        /// from IDelegate, so managed code can call its two methods; the interface's Register
        /// attribute names this type as its invoker.
        /// </summary>
        [global::Android.Runtime.Register ("com/quavivo/aar/SocialSharingControl$SocialSharingControlInterface", DoNotGenerateAcw=true)]
        internal class ISocialSharingControlInterfaceInvoker : global::Java.Lang.Object, ISocialSharingControlInterface {
            /// <summary>
            /// Lookup table for the Java interface type, shared by all invoker instances and used
            /// only for the type-level properties below.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/SocialSharingControl$SocialSharingControlInterface", typeof (ISocialSharingControlInterfaceInvoker));

            /// <summary>
            /// The handle of the interface's own Java class; Validate tests instances against it.
            /// </summary>
            static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Gives the runtime this invoker's lookup table in place of the one inherited from
            /// Java.Lang.Object.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Global reference to the concrete Java class of the wrapped object, created in the
            /// constructor and released in Dispose; method IDs are resolved against this class
            /// rather than the interface.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Reports the concrete class captured at construction, not the interface class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => class_ref;

            /// <summary>
            /// Reports the managed type registered in _members, which is this invoker type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Returns the existing managed peer for the handle or creates one, applying the given
            /// ownership transfer to the handle.
            /// </summary>
            public static ISocialSharingControlInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<ISocialSharingControlInterface> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor so that a handle of the wrong Java type is rejected
            /// before any wrapper is built around it.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                // The message names both the actual Java class of the instance and the expected
                // interface, for example when an unrelated Java object is cast to this interface.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.quavivo.aar.SocialSharingControl.SocialSharingControlInterface"));
                return handle;
            }

            /// <summary>
            /// Releases the class reference before the base dispose releases the object handle;
            /// zeroing it afterwards keeps a second Dispose from deleting the same global reference
            /// twice.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                // A zero reference means there is nothing to delete, for example when construction
                // failed or Dispose already ran.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validate runs as part of the base call, so an InvalidCastException surfaces before
            /// this body takes any class reference.
            /// </summary>
            public ISocialSharingControlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference that only lasts for the current JNI
                // frame, so it is promoted to a global reference and the local one is freed at
                // once.
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate built once per process and reused for every Java-to-managed call of
            /// didFailWithError.
            /// </summary>
            static Delegate? cb_didFailWithError_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Looked up by name from the Register attribute on DidFailWithError; it creates the
            /// wrapping delegate on first use and returns the cached one after that.
            /// </summary>
            static Delegate GetDidFailWithError_Ljava_lang_String_Handler ()
            {
                if (cb_didFailWithError_Ljava_lang_String_ == null)
                    cb_didFailWithError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidFailWithError_Ljava_lang_String_);
                return cb_didFailWithError_Ljava_lang_String_;
            }

            /// <summary>
            /// Entry point when Java calls didFailWithError on an object whose implementation is
            /// managed: it finds the managed peer, copies the argument into a managed string and
            /// dispatches through the interface.
            /// </summary>
            static void n_DidFailWithError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // DoNotTransfer leaves the caller's reference alone, because JNI frees local
                // references for this call when it returns.
                ISocialSharingControlInterface __this = global::Java.Lang.Object.GetObject<ISocialSharingControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The Java string's contents are copied into a managed string; a Java null arrives
                // as null despite the suppression operator.
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.DidFailWithError (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for this instance, filled on first call; IntPtr.Zero means it has
            /// not been looked up yet.
            /// </summary>
            IntPtr id_didFailWithError_Ljava_lang_String_;
            /// <summary>
            /// Calls didFailWithError on the wrapped Java object: it resolves the method ID once,
            /// passes the message as a new Java string and frees that string after the call.
            /// </summary>
            public unsafe void DidFailWithError (string p0)
            {
                // The lookup uses the concrete class in class_ref, so the ID matches the object's
                // own implementation of the interface method.
                if (id_didFailWithError_Ljava_lang_String_ == IntPtr.Zero)
                    id_didFailWithError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFailWithError", "(Ljava/lang/String;)V");
                // Creates a Java local reference holding a copy of the text; it must be deleted
                // below or it stays alive until the JNI frame ends.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // Nonvirtual dispatch is not needed here: CallVoidMethod goes through the object's
                // class, so any Java override is used.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didFailWithError_Ljava_lang_String_, __args);
                // The reference can be freed as soon as the call returns, because the Java side
                // received its own reference to the string.
                JNIEnv.DeleteLocalRef (native_p0);
            }

            /// <summary>
            /// Cached delegate for didFinishWithResult; it follows the same pattern as the failure
            /// callback above.
            /// </summary>
            static Delegate? cb_didFinishWithResult_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector named in the Register attribute on DidFinishWithResult; it builds the
            /// delegate only on the first request.
            /// </summary>
            static Delegate GetDidFinishWithResult_Ljava_lang_String_Handler ()
            {
                if (cb_didFinishWithResult_Ljava_lang_String_ == null)
                    cb_didFinishWithResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidFinishWithResult_Ljava_lang_String_);
                return cb_didFinishWithResult_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed entry for didFinishWithResult: it resolves the peer and the string
            /// argument without taking ownership of either reference, then calls the interface
            /// method.
            /// </summary>
            static void n_DidFinishWithResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                ISocialSharingControlInterface __this = global::Java.Lang.Object.GetObject<ISocialSharingControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.DidFinishWithResult (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Separate lazily filled method ID for didFinishWithResult; it is zero until the first
            /// call.
            /// </summary>
            IntPtr id_didFinishWithResult_Ljava_lang_String_;
            /// <summary>
            /// Calls didFinishWithResult on the wrapped Java object and follows the same sequence
            /// as DidFailWithError: ID lookup once, new string, call, delete string.
            /// </summary>
            public unsafe void DidFinishWithResult (string p0)
            {
                if (id_didFinishWithResult_Ljava_lang_String_ == IntPtr.Zero)
                    id_didFinishWithResult_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFinishWithResult", "(Ljava/lang/String;)V");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didFinishWithResult_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef (native_p0);
            }

        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/field[@name='PERMISSION_SEND_SMS_RQ']"
        [Register ("PERMISSION_SEND_SMS_RQ")]
        public const int PermissionSendSmsRq = (int) 401;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/field[@name='iDelegate']"
        [Register ("iDelegate")]
        public global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface IDelegate {
            // Reads the Java instance field iDelegate each time; nothing is cached on the managed
            // side, so changes made by Java are always seen.
            get {
                // Field key made of the field name plus its JNI type descriptor; it must match the
                // Java field exactly or the lookup fails.
                const string __id = "iDelegate.Lcom/quavivo/aar/SocialSharingControl$SocialSharingControlInterface;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // TransferLocalRef hands the fresh local reference returned by the field read to
                // the wrapper, which becomes responsible for it; a Java null field yields null.
                return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            } set {
                // Uses the same field key as the getter, so reads and writes address the same Java
                // field.
                const string __id = "iDelegate.Lcom/quavivo/aar/SocialSharingControl$SocialSharingControlInterface;";
                // Produces a new local reference to the value's Java object; the field keeps its
                // own reference after SetValue.
                var __v = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (__v));
                } finally {
                    // Runs even if SetValue throws, so the temporary local reference is never left
                    // behind.
                    JNIEnv.DeleteLocalRef (__v);
                }
            }
        }

        /// <summary>
        /// Handle of the Java class for this binding, read from the shared lookup table on each
        /// access.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Points the runtime at this class's lookup table, which resolves every method and field
        /// access below.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class this binding corresponds to.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports SocialSharingControl as the managed type tied to the Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java instance that already exists needs a managed wrapper; transfer controls
        /// whether the wrapper takes over the given reference.
        /// </summary>
        protected SocialSharingControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Shared by all instances: it maps the Java class name to this managed type and caches
        /// method and field lookups by their signature strings.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/SocialSharingControl", typeof (SocialSharingControl));

        /// <summary>
        /// Creates the Java object by calling its constructor that takes an Activity.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Landroid/app/Activity;)V", "")]
        public unsafe SocialSharingControl (global::Android.App.Activity context)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle here means a Java object is already attached to this managed
            // instance, so no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A single slot holds the Activity handle; a null context is passed to Java as
                // null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Passing the runtime type rather than a fixed type lets a managed subclass get a
                // matching Java peer instead of the plain Java class.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;)V", ((object) this).GetType (), __args);
                // Binds the new Java reference to this instance before the constructor body runs
                // on the Java side, so callbacks made during construction can find the managed
                // peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object allocated by StartCreateInstance; the
                // two steps must stay in this order.
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;)V", this, __args);
            } finally {
                // Keeps the Activity wrapper alive until the call has used its handle, so the
                // handle cannot be collected during the call.
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate that routes a Java call of checkForPermissions to managed code.
        /// </summary>
        static Delegate? cb_checkForPermissions;
#pragma warning disable 0169
        /// <summary>
        /// Connector named by the Register attribute on CheckForPermissions; it creates the
        /// delegate once and then reuses it.
        /// </summary>
        static Delegate GetCheckForPermissionsHandler ()
        {
            if (cb_checkForPermissions == null)
                cb_checkForPermissions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckForPermissions);
            return cb_checkForPermissions;
        }

        /// <summary>
        /// Resolves the managed peer and returns the result of its virtual CheckForPermissions, so
        /// a managed override decides the boolean that Java sees.
        /// </summary>
        static bool n_CheckForPermissions (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Quavivo.Aar.SocialSharingControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.CheckForPermissions ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/method[@name='checkForPermissions' and count(parameter)=0]"
        [Register ("checkForPermissions", "()Z", "GetCheckForPermissionsHandler")]
        public unsafe virtual bool CheckForPermissions ()
        {
            // Takes no arguments, so null is passed in place of an argument array; the boolean
            // comes straight from the Java method.
            bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkForPermissions.()Z", this, null);
            return __rm;
        }

        /// <summary>
        /// Cached delegate for Java calls to sendEmail.
        /// </summary>
        static Delegate? cb_sendEmail_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSendEmail_Ljava_lang_String_Handler ()
        {
            if (cb_sendEmail_Ljava_lang_String_ == null)
                cb_sendEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendEmail_Ljava_lang_String_);
            return cb_sendEmail_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string into a managed string and calls the managed SendEmail,
        /// including any override.
        /// </summary>
        static void n_SendEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_emailUrl)
        {
            global::Com.Quavivo.Aar.SocialSharingControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string emailUrl = JNIEnv.GetString (native_emailUrl, JniHandleOwnership.DoNotTransfer)!;
            __this.SendEmail (emailUrl);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/method[@name='sendEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("sendEmail", "(Ljava/lang/String;)V", "GetSendEmail_Ljava_lang_String_Handler")]
        public unsafe virtual void SendEmail (string emailUrl)
        {
            // The Java string holds a copy of emailUrl and lives only until the finally block
            // below.
            IntPtr native_emailUrl = JNIEnv.NewString (emailUrl);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_emailUrl);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sendEmail.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Freed in finally, so the Java string is released even when the Java method
                // throws.
                JNIEnv.DeleteLocalRef (native_emailUrl);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to sendSMS.
        /// </summary>
        static Delegate? cb_sendSMS_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSendSMS_Ljava_lang_String_Handler ()
        {
            if (cb_sendSMS_Ljava_lang_String_ == null)
                cb_sendSMS_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendSMS_Ljava_lang_String_);
            return cb_sendSMS_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed bridge for sendSMS: it copies the message and calls the managed virtual
        /// method.
        /// </summary>
        static void n_SendSMS_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            global::Com.Quavivo.Aar.SocialSharingControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
            __this.SendSMS (message);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/method[@name='sendSMS' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("sendSMS", "(Ljava/lang/String;)V", "GetSendSMS_Ljava_lang_String_Handler")]
        public unsafe virtual void SendSMS (string message)
        {
            // The message becomes a Java local reference that is released after the call in the
            // finally block.
            IntPtr native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sendSMS.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_message);
            }
        }

        /// <summary>
        /// Cached delegate for the parameterless shareViaSMS overload.
        /// </summary>
        static Delegate? cb_shareViaSMS;
#pragma warning disable 0169
        static Delegate GetShareViaSMSHandler ()
        {
            if (cb_shareViaSMS == null)
                cb_shareViaSMS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShareViaSMS);
            return cb_shareViaSMS;
        }

        /// <summary>
        /// Dispatches the parameterless Java call to the managed ShareViaSMS on the same instance.
        /// </summary>
        static void n_ShareViaSMS (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Quavivo.Aar.SocialSharingControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ShareViaSMS ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/method[@name='shareViaSMS' and count(parameter)=0]"
        [Register ("shareViaSMS", "()V", "GetShareViaSMSHandler")]
        public unsafe virtual void ShareViaSMS ()
        {
            // The signature string picks the no-argument overload; the JSONObject overload has a
            // separate key.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("shareViaSMS.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for the shareViaSMS overload that takes a JSONObject; it is kept apart
        /// from the parameterless one.
        /// </summary>
        static Delegate? cb_shareViaSMS_Lorg_json_JSONObject_;
#pragma warning disable 0169
        static Delegate GetShareViaSMS_Lorg_json_JSONObject_Handler ()
        {
            if (cb_shareViaSMS_Lorg_json_JSONObject_ == null)
                cb_shareViaSMS_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShareViaSMS_Lorg_json_JSONObject_);
            return cb_shareViaSMS_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Wraps the incoming JSONObject reference without taking ownership and calls the managed
        /// overload.
        /// </summary>
        static void n_ShareViaSMS_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageObj)
        {
            global::Com.Quavivo.Aar.SocialSharingControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetObject returns the existing wrapper when the Java object already has one, and
            // null for a Java null.
            global::Org.Json.JSONObject? messageObj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_messageObj, JniHandleOwnership.DoNotTransfer);
            __this.ShareViaSMS (messageObj!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/method[@name='shareViaSMS' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register ("shareViaSMS", "(Lorg/json/JSONObject;)V", "GetShareViaSMS_Lorg_json_JSONObject_Handler")]
        public unsafe virtual void ShareViaSMS (global::Org.Json.JSONObject messageObj)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes the wrapped object's existing handle without copying it; a null
                // messageObj reaches Java as null.
                __args [0] = new JniArgumentValue ((messageObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) messageObj).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("shareViaSMS.(Lorg/json/JSONObject;)V", this, __args);
            } finally {
                // Keeps the JSONObject wrapper reachable until the Java call has finished with its
                // handle.
                GC.KeepAlive (messageObj);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to showShareSheet.
        /// </summary>
        static Delegate? cb_showShareSheet_Lorg_json_JSONObject_;
#pragma warning disable 0169
        static Delegate GetShowShareSheet_Lorg_json_JSONObject_Handler ()
        {
            if (cb_showShareSheet_Lorg_json_JSONObject_ == null)
                cb_showShareSheet_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowShareSheet_Lorg_json_JSONObject_);
            return cb_showShareSheet_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Bridges showShareSheet from Java: it finds the peer, wraps the JSONObject argument or
        /// gets null, and calls the managed method.
        /// </summary>
        static void n_ShowShareSheet_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageObj)
        {
            global::Com.Quavivo.Aar.SocialSharingControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Json.JSONObject? messageObj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_messageObj, JniHandleOwnership.DoNotTransfer);
            __this.ShowShareSheet (messageObj!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/method[@name='showShareSheet' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register ("showShareSheet", "(Lorg/json/JSONObject;)V", "GetShowShareSheet_Lorg_json_JSONObject_Handler")]
        public unsafe virtual void ShowShareSheet (global::Org.Json.JSONObject messageObj)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The handle is borrowed from messageObj, so nothing is deleted afterwards;
                // GC.KeepAlive below covers its lifetime.
                __args [0] = new JniArgumentValue ((messageObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) messageObj).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showShareSheet.(Lorg/json/JSONObject;)V", this, __args);
            } finally {
                GC.KeepAlive (messageObj);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to showShareSheetEX, which takes a plain string instead
        /// of a JSONObject.
        /// </summary>
        static Delegate? cb_showShareSheetEX_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetShowShareSheetEX_Ljava_lang_String_Handler ()
        {
            if (cb_showShareSheetEX_Ljava_lang_String_ == null)
                cb_showShareSheetEX_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowShareSheetEX_Ljava_lang_String_);
            return cb_showShareSheetEX_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string and dispatches to the managed ShowShareSheetEX.
        /// </summary>
        static void n_ShowShareSheetEX_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            global::Com.Quavivo.Aar.SocialSharingControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowShareSheetEX (message);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='SocialSharingControl']/method[@name='showShareSheetEX' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("showShareSheetEX", "(Ljava/lang/String;)V", "GetShowShareSheetEX_Ljava_lang_String_Handler")]
        public unsafe virtual void ShowShareSheetEX (string message)
        {
            // Creates the Java copy of message that is passed as the single argument.
            IntPtr native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showShareSheetEX.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Releases the temporary string even if the call fails, the same cleanup used by
                // SendEmail and SendSMS.
                JNIEnv.DeleteLocalRef (native_message);
            }
        }

    }
}
