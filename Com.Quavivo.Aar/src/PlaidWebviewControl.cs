/*
 * Wraps one Java class and one nested Java listener interface so managed code can call them and,
 * through subclassing, override them. Each public method packs its arguments into JNI values,
 * calls the Java method by name and descriptor through the shared `_members` table, and wraps the
 * returned reference as a managed object. Each virtual method has a static `n_` callback and a
 * lazily cached delegate. When a managed subclass overrides that method, calls Java makes on the
 * object are routed back into the override. The `PlaidInterfaceDelegate` property reads and writes
 * a Java field holding a listener. The nested invoker wraps Java objects that implement that
 * listener but have no managed implementation.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar {
    /// <summary>
    /// Binds this managed type to the named Java class. DoNotGenerateAcw stops a Java callable
    /// wrapper being emitted for the type itself, since the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register("com/quavivo/aar/PlaidWebviewControl", DoNotGenerateAcw=true)]
    public class PlaidWebviewControl : global::Java.Lang.Object {
        /// <summary>
        /// One table per Java class, shared by every instance. It resolves and caches JNI method
        /// and field IDs keyed by the "name.descriptor" strings used below, so each lookup happens
        /// once rather than on every call.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/PlaidWebviewControl", typeof (PlaidWebviewControl));

        /// <summary>
        /// Raw jclass handle taken from the shared table. No new JNI reference is created here, so
        /// callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object machinery the same member table, so its own lookups
        /// resolve against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
        /// declares. The invoke helpers compare the object's runtime type with them. When a managed
        /// subclass calls a base method, the call goes non-virtually to the Java implementation
        /// instead of looping back into the override.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java instance that already exists; no Java object is
        /// created. `transfer` decides whether the wrapper takes over the given reference or makes
        /// its own.
        /// </summary>
        protected PlaidWebviewControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Stays null until the handler getter first runs, then is reused for every later
        /// registration.
        /// </summary>
        static Delegate? cb_cleanup;

        /// <summary>
        /// Named as the third argument of the Register attribute on `Cleanup`. The runtime calls it
        /// when registering a managed subclass that overrides `Cleanup`, binding the Java method to
        /// `n_Cleanup`. The null check is unlocked, so racing threads may each build a delegate;
        /// either one works because both wrap the same static method.
        /// </summary>
        static Delegate GetCleanupHandler ()
        {
            if (cb_cleanup == null)
                cb_cleanup = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cleanup);
            return cb_cleanup;
        }

        /// <summary>
        /// Entry point from Java. The `this` reference belongs to the calling Java frame, hence
        /// DoNotTransfer. The lookup finds the managed peer, and the virtual call lets the subclass
        /// override run.
        /// </summary>
        static void n_Cleanup (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Cleanup ();
        }

        /// <summary>
        /// "()V" is the JNI descriptor for no parameters and a void return.
        /// </summary>
        [Register ("cleanup", "()V", "GetCleanupHandler")]
        public virtual unsafe void Cleanup ()
        {
            try {
                // A null argument pointer is valid because the descriptor takes no parameters. The
                // finally is empty because there is no argument reference to release.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("cleanup.()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/field[@name='plaidInterfaceDelegate']"
        [Register ("plaidInterfaceDelegate")]
        public global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface? PlaidInterfaceDelegate {
            // `GetObjectValue` reads the Java field by name and type descriptor as a new local
            // reference. `GetObject` with TransferLocalRef reuses any registered managed peer for
            // that object, or else builds a wrapper, and then frees the local reference. A null
            // field yields null.
            get {
                var __v = _members.InstanceFields.GetObjectValue ("plaidInterfaceDelegate.Lcom/quavivo/aar/PlaidWebviewControl$PlaidWebviewControlInterface;", this);
                return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // The Java field keeps its own reference to the stored object, so the local reference
            // made here is needed only for the duration of the store.
            set {
                // Makes a fresh local reference for the value, or a zero handle when the value is
                // null.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("plaidInterfaceDelegate.Lcom/quavivo/aar/PlaidWebviewControl$PlaidWebviewControlInterface;", this, new JniObjectReference (native_value));
                } finally {
                    // Runs even if `SetValue` throws, so a failed store does not leak the local
                    // reference.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/constructor[@name='PlaidWebviewControl' and count(parameter)=1 and parameter[1][@type='com.quavivo.aar.PASystem']]"
        [Register (".ctor", "(Lcom/quavivo/aar/PASystem;)V", "")]
        public unsafe PlaidWebviewControl (global::Com.Quavivo.Aar.PASystem? targetSystem) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base was given a zero handle, so normally no Java object exists yet. A non-zero
            // Handle means the runtime is activating this managed object for a Java instance it
            // already has, and creating a second one must be skipped.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // One stack slot for the single constructor parameter, freed when the method
                // returns. A null `targetSystem` is passed to Java as a zero handle.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (targetSystem == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetSystem).Handle);
                // Allocates the Java object for the runtime type. For this exact class that is the
                // bound Java class; for a managed subclass it is that subclass's Java wrapper
                // class, which is why `GetType()` is passed and not this class's type.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/quavivo/aar/PASystem;)V", GetType (), __args);
                // Registers this wrapper as the peer before the Java constructor body runs. If the
                // Java constructor then calls an overridden method, the `n_` callback already
                // finds this object. TransferLocalRef hands the allocation's local reference to
                // the wrapper.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor matching the descriptor, with the same argument array
                // used for allocation.
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/quavivo/aar/PASystem;)V", this, __args);
            } finally {
                // The argument went to Java as a raw handle. Keeping the managed wrapper reachable
                // until here stops a collection from releasing that handle mid-call.
                global::System.GC.KeepAlive (targetSystem);
            }
        }

        /// <summary>
        /// Cache for the `createPrograssbar` handler, filled on first use like `cb_cleanup`.
        /// </summary>
        static Delegate? cb_createPrograssbar_Landroid_app_Activity_;

        static Delegate GetCreatePrograssbar_Landroid_app_Activity_Handler ()
        {
            if (cb_createPrograssbar_Landroid_app_Activity_ == null)
                cb_createPrograssbar_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreatePrograssbar_Landroid_app_Activity_);
            return cb_createPrograssbar_Landroid_app_Activity_;
        }

        /// <summary>
        /// Wraps the Java Activity without taking ownership of it and calls the virtual method. It
        /// returns a new local reference to the resulting layout, or zero for null, for the Java
        /// caller.
        /// </summary>
        static IntPtr n_CreatePrograssbar_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreatePrograssbar (context));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='createPrograssbar' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("createPrograssbar", "(Landroid/app/Activity;)Landroid/widget/RelativeLayout;", "GetCreatePrograssbar_Landroid_app_Activity_Handler")]
        public virtual unsafe global::Android.Widget.RelativeLayout? CreatePrograssbar (global::Android.App.Activity? context)
        {
            // The descriptor takes an Activity and returns a RelativeLayout. The result's local
            // reference is freed after wrapping, and a null Java result becomes null.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createPrograssbar.(Landroid/app/Activity;)Landroid/widget/RelativeLayout;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the activity wrapper, whose handle was passed raw, alive until the Java
                // call returns.
                global::System.GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cache for the `generateLink` handler; the descriptor "()Ljava/lang/String;" takes
        /// nothing and returns a Java String.
        /// </summary>
        static Delegate? cb_generateLink;

        static Delegate GetGenerateLinkHandler ()
        {
            if (cb_generateLink == null)
                cb_generateLink = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GenerateLink);
            return cb_generateLink;
        }

        static IntPtr n_GenerateLink (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the managed result into a new Java String whose local reference goes to the
            // Java caller.
            return JNIEnv.NewString (__this.GenerateLink ());
        }

        [Register ("generateLink", "()Ljava/lang/String;", "GetGenerateLinkHandler")]
        public virtual unsafe string? GenerateLink ()
        {
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateLink.()Ljava/lang/String;", this, null);
                // `GetString` with TransferLocalRef copies the Java text into a managed string and
                // deletes the local reference. A null Java result gives null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the `generateLinkInitializationURL` handler, whose descriptor returns an
        /// android.net.Uri object, not a String.
        /// </summary>
        static Delegate? cb_generateLinkInitializationURL;

        static Delegate GetGenerateLinkInitializationURLHandler ()
        {
            if (cb_generateLinkInitializationURL == null)
                cb_generateLinkInitializationURL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GenerateLinkInitializationURL);
            return cb_generateLinkInitializationURL;
        }

        static IntPtr n_GenerateLinkInitializationURL (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Uri returned by an override is handed back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.GenerateLinkInitializationURL ());
        }

        [Register ("generateLinkInitializationURL", "()Landroid/net/Uri;", "GetGenerateLinkInitializationURLHandler")]
        public virtual unsafe global::Android.Net.Uri? GenerateLinkInitializationURL ()
        {
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateLinkInitializationURL.()Landroid/net/Uri;", this, null);
                // Wraps the returned Java Uri, freeing the local reference; null stays null.
                return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the `getAccounts` handler. It takes a Java String and returns a JSONArray.
        /// </summary>
        static Delegate? cb_getAccounts_Ljava_lang_String_;

        static Delegate GetGetAccounts_Ljava_lang_String_Handler ()
        {
            if (cb_getAccounts_Ljava_lang_String_ == null)
                cb_getAccounts_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAccounts_Ljava_lang_String_);
            return cb_getAccounts_Ljava_lang_String_;
        }

        static IntPtr n_GetAccounts_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountDataString)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer copies the string argument without deleting the reference owned by the
            // Java caller.
            var accountDataString = JNIEnv.GetString (native_accountDataString, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetAccounts (accountDataString));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='getAccounts' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getAccounts", "(Ljava/lang/String;)Lorg/json/JSONArray;", "GetGetAccounts_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Json.JSONArray? GetAccounts (string? accountDataString)
        {
            // Created before the try so the finally can always delete it, including when the Java
            // method throws.
            IntPtr native_accountDataString = JNIEnv.NewString (accountDataString);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_accountDataString);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAccounts.(Ljava/lang/String;)Lorg/json/JSONArray;", this, __args);
                // Wraps the returned JSONArray and frees the local reference.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_accountDataString);
            }
        }

        /// <summary>
        /// Cache for the `getPlaidWebview` handler, which takes an Activity and returns a WebView.
        /// </summary>
        static Delegate? cb_getPlaidWebview_Landroid_app_Activity_;

        static Delegate GetGetPlaidWebview_Landroid_app_Activity_Handler ()
        {
            if (cb_getPlaidWebview_Landroid_app_Activity_ == null)
                cb_getPlaidWebview_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPlaidWebview_Landroid_app_Activity_);
            return cb_getPlaidWebview_Landroid_app_Activity_;
        }

        static IntPtr n_GetPlaidWebview_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer);
            // The WebView from an override goes back to Java as a new local reference, or zero
            // when it is null.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetPlaidWebview (context));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='getPlaidWebview' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("getPlaidWebview", "(Landroid/app/Activity;)Landroid/webkit/WebView;", "GetGetPlaidWebview_Landroid_app_Activity_Handler")]
        public virtual unsafe global::Android.Webkit.WebView? GetPlaidWebview (global::Android.App.Activity? context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPlaidWebview.(Landroid/app/Activity;)Landroid/webkit/WebView;", this, __args);
                // Wraps the returned WebView, reusing an existing managed peer if that Java object
                // already has one.
                return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cache for the `handleRedirectUri` handler; its descriptor ends in Z, a primitive JNI
        /// boolean.
        /// </summary>
        static Delegate? cb_handleRedirectUri_Landroid_net_Uri_;

        static Delegate GetHandleRedirectUri_Landroid_net_Uri_Handler ()
        {
            if (cb_handleRedirectUri_Landroid_net_Uri_ == null)
                cb_handleRedirectUri_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HandleRedirectUri_Landroid_net_Uri_);
            return cb_handleRedirectUri_Landroid_net_Uri_;
        }

        static bool n_HandleRedirectUri_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedRedirectUri)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var receivedRedirectUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_receivedRedirectUri, JniHandleOwnership.DoNotTransfer);
            // The primitive result needs no reference conversion and is returned to Java as is.
            bool __ret = __this.HandleRedirectUri (receivedRedirectUri);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='handleRedirectUri' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
        [Register ("handleRedirectUri", "(Landroid/net/Uri;)Z", "GetHandleRedirectUri_Landroid_net_Uri_Handler")]
        public virtual unsafe bool HandleRedirectUri (global::Android.Net.Uri? receivedRedirectUri)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (receivedRedirectUri == null ? IntPtr.Zero : ((global::Java.Lang.Object) receivedRedirectUri).Handle);
                // A primitive boolean result means there is nothing to wrap and no local reference
                // to free.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("handleRedirectUri.(Landroid/net/Uri;)Z", this, __args);
                return __rm;
            } finally {
                global::System.GC.KeepAlive (receivedRedirectUri);
            }
        }

        /// <summary>
        /// Cache for the `isPlaidRedirectUri` handler. Unlike `handleRedirectUri`, its result is a
        /// boxed java.lang.Boolean object.
        /// </summary>
        static Delegate? cb_isPlaidRedirectUri_Ljava_lang_String_;

        static Delegate GetIsPlaidRedirectUri_Ljava_lang_String_Handler ()
        {
            if (cb_isPlaidRedirectUri_Ljava_lang_String_ == null)
                cb_isPlaidRedirectUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_IsPlaidRedirectUri_Ljava_lang_String_);
            return cb_isPlaidRedirectUri_Ljava_lang_String_;
        }

        static IntPtr n_IsPlaidRedirectUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uriString)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var uriString = JNIEnv.GetString (native_uriString, JniHandleOwnership.DoNotTransfer);
            // Because the result is an object, the override's Boolean is returned as a local
            // reference, and a null return reaches Java as null.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IsPlaidRedirectUri (uriString));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='isPlaidRedirectUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("isPlaidRedirectUri", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetIsPlaidRedirectUri_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Lang.Boolean? IsPlaidRedirectUri (string? uriString)
        {
            IntPtr native_uriString = JNIEnv.NewString (uriString);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_uriString);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("isPlaidRedirectUri.(Ljava/lang/String;)Ljava/lang/Boolean;", this, __args);
                // The result is a `Java.Lang.Boolean` that may be null. Callers must check for
                // null before reading its value instead of treating it as a bool.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_uriString);
            }
        }

        /// <summary>
        /// Cache for the `launchCustomView` handler, which takes an Activity and a String and
        /// returns nothing.
        /// </summary>
        static Delegate? cb_launchCustomView_Landroid_app_Activity_Ljava_lang_String_;

        static Delegate GetLaunchCustomView_Landroid_app_Activity_Ljava_lang_String_Handler ()
        {
            if (cb_launchCustomView_Landroid_app_Activity_Ljava_lang_String_ == null)
                cb_launchCustomView_Landroid_app_Activity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LaunchCustomView_Landroid_app_Activity_Ljava_lang_String_);
            return cb_launchCustomView_Landroid_app_Activity_Ljava_lang_String_;
        }

        static void n_LaunchCustomView_Landroid_app_Activity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_url)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer);
            var url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
            // Both arguments are converted without taking ownership, then passed to the virtual
            // method.
            __this.LaunchCustomView (context, url);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='launchCustomView' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String']]"
        [Register ("launchCustomView", "(Landroid/app/Activity;Ljava/lang/String;)V", "GetLaunchCustomView_Landroid_app_Activity_Ljava_lang_String_Handler")]
        public virtual unsafe void LaunchCustomView (global::Android.App.Activity? context, string? url)
        {
            IntPtr native_url = JNIEnv.NewString (url);
            try {
                // The slot order must match the descriptor: activity first, then the URL string.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (native_url);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("launchCustomView.(Landroid/app/Activity;Ljava/lang/String;)V", this, __args);
            } finally {
                // Only the string reference was created here, so it is the only one deleted. The
                // activity reference belongs to its wrapper, which is kept alive instead.
                JNIEnv.DeleteLocalRef (native_url);
                global::System.GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// `openInAppExternalLink` has two Java overloads. Each has its own cache field and handler
        /// getter whose names include the parameter types, so they never share a delegate.
        /// </summary>
        static Delegate? cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_;

        static Delegate GetOpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_Handler ()
        {
            if (cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_ == null)
                cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_);
            return cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_;
        }

        static void n_OpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_targetWebview, IntPtr native_url)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer);
            var targetWebview = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_targetWebview, JniHandleOwnership.DoNotTransfer);
            var url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
            // Calls the String overload; C# overload resolution picks it from the static type of
            // `url`.
            __this.OpenInAppExternalLink (context, targetWebview, url);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='openInAppExternalLink' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.webkit.WebView'] and parameter[3][@type='java.lang.String']]"
        [Register ("openInAppExternalLink", "(Landroid/app/Activity;Landroid/webkit/WebView;Ljava/lang/String;)V", "GetOpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_Handler")]
        public virtual unsafe void OpenInAppExternalLink (global::Android.App.Activity? context, global::Android.Webkit.WebView? targetWebview, string? url)
        {
            IntPtr native_url = JNIEnv.NewString (url);
            try {
                // Three slots in descriptor order: activity, web view, URL string.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (targetWebview == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetWebview).Handle);
                __args [2] = new JniArgumentValue (native_url);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("openInAppExternalLink.(Landroid/app/Activity;Landroid/webkit/WebView;Ljava/lang/String;)V", this, __args);
            } finally {
                // Deletes the URL string created above and keeps both object wrappers alive until
                // the Java call has returned.
                JNIEnv.DeleteLocalRef (native_url);
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (targetWebview);
            }
        }

        /// <summary>
        /// Cache for the JSONObject overload of `openInAppExternalLink`.
        /// </summary>
        static Delegate? cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_;

        static Delegate GetOpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_Handler ()
        {
            if (cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_ == null)
                cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_);
            return cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_;
        }

        static void n_OpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_targetWebview, IntPtr native_linkInfo)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer);
            var targetWebview = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_targetWebview, JniHandleOwnership.DoNotTransfer);
            var linkInfo = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_linkInfo, JniHandleOwnership.DoNotTransfer);
            // The JSONObject-typed `linkInfo` selects the JSONObject overload of the managed
            // method.
            __this.OpenInAppExternalLink (context, targetWebview, linkInfo);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='openInAppExternalLink' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.webkit.WebView'] and parameter[3][@type='org.json.JSONObject']]"
        [Register ("openInAppExternalLink", "(Landroid/app/Activity;Landroid/webkit/WebView;Lorg/json/JSONObject;)V", "GetOpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void OpenInAppExternalLink (global::Android.App.Activity? context, global::Android.Webkit.WebView? targetWebview, global::Org.Json.JSONObject? linkInfo)
        {
            // All three arguments are existing Java objects, so no local reference is created. The
            // finally only keeps the wrappers reachable.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (targetWebview == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetWebview).Handle);
                __args [2] = new JniArgumentValue (linkInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) linkInfo).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("openInAppExternalLink.(Landroid/app/Activity;Landroid/webkit/WebView;Lorg/json/JSONObject;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (targetWebview);
                global::System.GC.KeepAlive (linkInfo);
            }
        }

        /// <summary>
        /// Cache for the `parseLinkUriData` handler, whose descriptor returns a java.util.HashMap.
        /// </summary>
        static Delegate? cb_parseLinkUriData_Landroid_net_Uri_;

        static Delegate GetParseLinkUriData_Landroid_net_Uri_Handler ()
        {
            if (cb_parseLinkUriData_Landroid_net_Uri_ == null)
                cb_parseLinkUriData_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ParseLinkUriData_Landroid_net_Uri_);
            return cb_parseLinkUriData_Landroid_net_Uri_;
        }

        static IntPtr n_ParseLinkUriData_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkUri)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var linkUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_linkUri, JniHandleOwnership.DoNotTransfer);
            // Converts the managed dictionary returned by an override into a local reference to a
            // Java map for the Java caller.
            IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ParseLinkUriData (linkUri));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='parseLinkUriData' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
        [Register ("parseLinkUriData", "(Landroid/net/Uri;)Ljava/util/HashMap;", "GetParseLinkUriData_Landroid_net_Uri_Handler")]
        public virtual unsafe global::System.Collections.Generic.IDictionary<string, string>? ParseLinkUriData (global::Android.Net.Uri? linkUri)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (linkUri == null ? IntPtr.Zero : ((global::Java.Lang.Object) linkUri).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseLinkUriData.(Landroid/net/Uri;)Ljava/util/HashMap;", this, __args);
                // Wraps the returned HashMap as a string-to-string dictionary that reads through
                // JNI, freeing the local reference; a null map gives null.
                return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (linkUri);
            }
        }

        /// <summary>
        /// Cache for the `removePlaidView` handler, which takes no arguments and returns nothing.
        /// </summary>
        static Delegate? cb_removePlaidView;

        static Delegate GetRemovePlaidViewHandler ()
        {
            if (cb_removePlaidView == null)
                cb_removePlaidView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemovePlaidView);
            return cb_removePlaidView;
        }

        static void n_RemovePlaidView (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.RemovePlaidView ();
        }

        [Register ("removePlaidView", "()V", "GetRemovePlaidViewHandler")]
        public virtual unsafe void RemovePlaidView ()
        {
            try {
                // No arguments, so there is nothing to free in the finally.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("removePlaidView.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Registered under the Java interface's name. The interface's own Register attribute names
        /// this type, so the runtime uses it to wrap a Java object that implements the interface
        /// but has no managed peer.
        /// </summary>
        [Register ("com/quavivo/aar/PlaidWebviewControl$PlaidWebviewControlInterface", DoNotGenerateAcw=true)]
        internal class IPlaidWebviewControlInterfaceInvoker : global::Java.Lang.Object, IPlaidWebviewControlInterface {
            /// <summary>
            /// Global reference to the wrapped object's concrete Java class, not the interface. It
            /// is created in the constructor and deleted in Dispose, and it hides the outer static
            /// `class_ref` inside this type.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// The interface's jclass, taken from the invoker's own `_members`. `Validate` uses it
            /// for the instance-of check.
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
                // Returns the concrete class, so base lookups resolve against the actual
                // implementation and not the interface.
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the registered managed peer for the handle if there is one, otherwise a
            /// wrapper such as this invoker.
            /// </summary>
            public static IPlaidWebviewControlInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface>(handle, transfer);
            }

            /// <summary>
            /// Called inside the base constructor's argument list, so the type check runs before
            /// the base wrapper takes the handle. A non-implementing object throws
            /// InvalidCastException naming both classes.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.quavivo.aar.PlaidWebviewControl.PlaidWebviewControlInterface"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Deletes the global class reference only once; zeroing it makes a repeated
                // Dispose skip the delete. The base call then releases the object handle.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IPlaidWebviewControlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // `GetObjectClass` returns a local reference to the object's runtime class. It is
                // promoted to a global reference so it stays valid across JNI frames and threads,
                // and the local one is then deleted.
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Used when a managed class implementing the interface is registered. The interface
            /// method's handler string names this getter on this invoker type.
            /// </summary>
            static Delegate? cb_didClickCancel;
            static Delegate GetDidClickCancelHandler ()
            {
                if (cb_didClickCancel == null)
                    cb_didClickCancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DidClickCancel);
                return cb_didClickCancel;
            }

            /// <summary>
            /// Finds the managed implementation behind the Java object and calls its
            /// `DidClickCancel`.
            /// </summary>
            static void n_DidClickCancel (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.DidClickCancel ();
            }

            /// <summary>
            /// Per-instance method ID cache, zero until the first call. It is looked up on the
            /// concrete class, so each wrapped object resolves against its own implementation.
            /// </summary>
            IntPtr id_didClickCancel;
            public void DidClickCancel ()
            {
                if (id_didClickCancel == IntPtr.Zero)
                    id_didClickCancel = JNIEnv.GetMethodID (class_ref, "didClickCancel", "()V");
                // CallVoidMethod dispatches virtually, so the Java implementation's override runs.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didClickCancel);
            }

            static Delegate? cb_didFailWithError_Lorg_json_JSONObject_;
            static Delegate GetDidFailWithError_Lorg_json_JSONObject_Handler ()
            {
                if (cb_didFailWithError_Lorg_json_JSONObject_ == null)
                    cb_didFailWithError_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidFailWithError_Lorg_json_JSONObject_);
                return cb_didFailWithError_Lorg_json_JSONObject_;
            }

            /// <summary>
            /// Converts the JSONObject argument without taking ownership before calling the managed
            /// implementation.
            /// </summary>
            static void n_DidFailWithError_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.DidFailWithError (p0);
            }

            /// <summary>
            /// Cached like `id_didClickCancel`, on the concrete class, with the one-argument
            /// descriptor.
            /// </summary>
            IntPtr id_didFailWithError_Lorg_json_JSONObject_;
            public unsafe void DidFailWithError (global::Org.Json.JSONObject? p0)
            {
                if (id_didFailWithError_Lorg_json_JSONObject_ == IntPtr.Zero)
                    id_didFailWithError_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "didFailWithError", "(Lorg/json/JSONObject;)V");
                // One stack slot holding the JSONObject's handle for the JNI call.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didFailWithError_Lorg_json_JSONObject_, __args);
            }

            static Delegate? cb_didLinkAccount_Lorg_json_JSONObject_;
            static Delegate GetDidLinkAccount_Lorg_json_JSONObject_Handler ()
            {
                if (cb_didLinkAccount_Lorg_json_JSONObject_ == null)
                    cb_didLinkAccount_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidLinkAccount_Lorg_json_JSONObject_);
                return cb_didLinkAccount_Lorg_json_JSONObject_;
            }

            /// <summary>
            /// Same conversion as the failure callback, but dispatches to `DidLinkAccount`.
            /// </summary>
            static void n_DidLinkAccount_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.DidLinkAccount (p0);
            }

            IntPtr id_didLinkAccount_Lorg_json_JSONObject_;
            public unsafe void DidLinkAccount (global::Org.Json.JSONObject? p0)
            {
                if (id_didLinkAccount_Lorg_json_JSONObject_ == IntPtr.Zero)
                    id_didLinkAccount_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "didLinkAccount", "(Lorg/json/JSONObject;)V");
                // Same argument packing as `DidFailWithError`; only the cached method ID differs.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didLinkAccount_Lorg_json_JSONObject_, __args);
            }

            /// <summary>
            /// Inside the invoker this field hides the outer `_members`, so `java_class_ref` and
            /// `JniPeerMembers` here resolve against the interface. As a static readonly field it
            /// is set before the invoker's static members use it, despite its place at the end.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/PlaidWebviewControl$PlaidWebviewControlInterface", typeof (IPlaidWebviewControlInterfaceInvoker));
        }

        /// <summary>
        /// A managed implementation must also supply a Java handle through IJavaObject and
        /// IJavaPeerable, so the Java side can hold it, for example as the `plaidInterfaceDelegate`
        /// field value.
        /// </summary>
        [Register ("com/quavivo/aar/PlaidWebviewControl$PlaidWebviewControlInterface", "", "Com.Quavivo.Aar.PlaidWebviewControl/IPlaidWebviewControlInterfaceInvoker")]
        public interface IPlaidWebviewControlInterface : IJavaObject, IDisposable, IJavaPeerable {
            /// <summary>
            /// The handler string names both the invoker type and the NORNENIAPluginsBindingDroidLibrary
            /// assembly. Both must match for a managed implementation's methods to be registered
            /// with Java.
            /// </summary>
            [Register ("didClickCancel", "()V", "GetDidClickCancelHandler:Com.Quavivo.Aar.PlaidWebviewControl/IPlaidWebviewControlInterfaceInvoker, NORNENIAPluginsBindingDroidLibrary")]
            void DidClickCancel ();

            /// <summary>
            /// `didFailWithError` and `didLinkAccount` share the descriptor
            /// "(Lorg/json/JSONObject;)V", so only the Java method name and the handler getter tell
            /// them apart.
            /// </summary>
            [Register ("didFailWithError", "(Lorg/json/JSONObject;)V", "GetDidFailWithError_Lorg_json_JSONObject_Handler:Com.Quavivo.Aar.PlaidWebviewControl/IPlaidWebviewControlInterfaceInvoker, NORNENIAPluginsBindingDroidLibrary")]
            void DidFailWithError (global::Org.Json.JSONObject? p0);

            [Register ("didLinkAccount", "(Lorg/json/JSONObject;)V", "GetDidLinkAccount_Lorg_json_JSONObject_Handler:Com.Quavivo.Aar.PlaidWebviewControl/IPlaidWebviewControlInterfaceInvoker, NORNENIAPluginsBindingDroidLibrary")]
            void DidLinkAccount (global::Org.Json.JSONObject? p0);
        }

    }
}
