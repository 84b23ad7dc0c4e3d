/*
 * Exposes a Java class that extends android.app.Application to C# through JNI and lets Java calls
 * reach managed overrides. Static members call Java static methods, and instance members call the
 * Java object behind this peer, by passing a "name.signature" key to the shared static _members
 * table; strings and objects are turned into JNI references before each call and then deleted or
 * kept alive. For each virtual member, a Get...Handler method builds a cached delegate around an
 * n_ marshaller, and the runtime binds it to the Java method by the handler name in the Register
 * attribute, so Java reaches a managed subclass override. The constructors create the Java object
 * and bind it to the managed peer before any of these calls can run. The nested invoker serves
 * Java objects implementing the callback interface when no managed class implements it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Java.Interop;

using Org.Json;

namespace Com.Quavivo.Aar
{
	/// <summary>
	/// The Java class com.quavivo.aar.JSWebviewInterface already exists in the library, so no Java
	/// callable wrapper is generated. In Java it extends android.app.Application.
	/// </summary>
	[global::Android.Runtime.Register ("com/quavivo/aar/JSWebviewInterface", DoNotGenerateAcw=true)]
    public class JSWebviewInterface : global::Android.App.Application
    {        
        /// <summary>
        /// Register maps this constant to the Java static field NORNENIA_VERSION. C# consts are copied
        /// into calling code when it is compiled, so changing this value reaches only code rebuilt
        /// against it.
        /// </summary>
        [Register("NORNENIA_VERSION")]
        public const string NorneniaVersion = "2.1.3";

        /// <summary>
        /// Register here only records the Java field name; reads of this constant never go through
        /// JNI, so the managed value and the Java field can drift apart if only one side is edited.
        /// </summary>
        [Register("NORNENIA_PREFS_NAME")]
        public const string NorneniaPrefsName = "com.quavivo.aar.nornenia_prefs";

        /// <summary>
        /// KeyPerformAction and KeyPerformActionDetail are short key strings; their values have to
        /// stay equal to the Java fields of the same registered names for managed and Java code to
        /// agree on the keys.
        /// </summary>
        [Register("KEY_PERFORM_ACTION")]
        public const string KeyPerformAction = "value";

        [Register("KEY_PERFORM_ACTION_DETAIL")]
        public const string KeyPerformActionDetail = "detail";

        /*-------------------------- Constructors -------------------------*/
        [Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe JSWebviewInterface () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already bound to this peer, so this
            // constructor must not create a second one that would be left without a managed owner.
            if (Handle != IntPtr.Zero)
                return;

            // The finally is empty because this constructor passes no arguments that need
            // releasing; the other constructors use theirs to keep arguments alive.
            try {
                // StartCreateInstance allocates the Java object for GetType(), so a managed
                // subclass gets an instance of its own Java class rather than this base class.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The handle is set before FinishCreateInstance runs the Java constructor, so
                // virtual calls the constructor makes back into managed code find this peer
                // already bound; TransferLocalRef hands the returned local reference to the peer,
                // which keeps it from then on.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor matching "()V" on the object allocated above; a
                // signature that matches no Java constructor fails here at run time, not at build.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists: the handle is adopted as
        /// given and no Java constructor runs, so setup that assumes a fresh Java object does not
        /// belong here.
        /// </summary>
        protected JSWebviewInterface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java object with an Activity and a WebView; either argument may be null, in
        /// which case a null reference reaches the Java constructor. Handle check, ordering and
        /// ownership follow the parameterless constructor.
        /// </summary>
        [Register(".ctor", "(Landroid/app/Activity;Landroid/webkit/WebView;)V", "")]
        public unsafe JSWebviewInterface(global::Android.App.Activity context, global::Android.Webkit.WebView quavivoWebview) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                // stackalloc keeps the two JNI argument slots on the stack for this call only; the
                // pointer must not be stored or used after the method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The wrapper is cast to Java.Lang.Object only to read its JNI handle; the handle
                // is borrowed, not a new reference, which is why the finally keeps the wrapper
                // alive instead of deleting anything.
                __args [0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue((quavivoWebview == null) ? IntPtr.Zero : ((global::Java.Lang.Object) quavivoWebview).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Landroid/webkit/WebView;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Landroid/webkit/WebView;)V", this, __args);
            } finally {
                // KeepAlive holds both wrappers reachable until the JNI call has returned;
                // otherwise the collector could finalize a wrapper and release the handle copied
                // into __args while Java still uses it.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (quavivoWebview);
            }
        }

        /// <summary>
        /// Same construction path with a boolean; JniArgumentValue(bool) passes it as a JNI
        /// boolean, matching the Z in the signature.
        /// </summary>
        [Register(".ctor", "(Landroid/app/Activity;Z)V", "")]
        public unsafe JSWebviewInterface(global::Android.App.Activity context, bool loggingEnabled) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue(loggingEnabled);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Z)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Z)V", this, __args);
            } finally {
                // Only context needs KeepAlive: the bool was copied into its argument slot by
                // value and holds no handle.
                global::System.GC.KeepAlive(context);
            }
        }

        /*------------------------ Static Getters -------------------------*/
        public static unsafe bool IsLoggingEnabled
        {
            // Each read of IsLoggingEnabled makes a JNI call to the Java static method; nothing is
            // cached on the managed side, so the value reflects the Java state at the moment of
            // the read.
            [Register("isLoggingEnabled", "()Z", "")]

            get {
                // __id joins the Java method name and its JNI signature with a dot; _members
                // resolves the method on first use and caches it, so a typo here only surfaces
                // when the getter first runs.
                const string __id = "isLoggingEnabled.()Z";
                try {
                    var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Returns the result of the Java static getJSWebviewInterfaceInstance(); GetObject reuses
        /// the managed peer already bound to that Java object if there is one, or else wraps it
        /// through the (IntPtr, JniHandleOwnership) constructor.
        /// </summary>
        public static unsafe JSWebviewInterface JSWebviewInterfaceInstance
        {
            [Register("getJSWebviewInterfaceInstance", "()Lcom/quavivo/aar/JSWebviewInterface;", "")]

            get {
                const string __id = "getJSWebviewInterfaceInstance.()Lcom/quavivo/aar/JSWebviewInterface;";
                try {
                    JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    // TransferLocalRef lets GetObject take over the local reference the invoke
                    // returned, which is why no DeleteLocalRef follows.
                    return Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /*------------------------ JNI Instances -------------------------*/
        static Delegate cb_getQuavivoWebview;
        /// <summary>
        /// Each cb_ field caches the delegate built by its Get...Handler method. Being static, it
        /// keeps the delegate rooted for the life of the process; Java holds only a native function
        /// pointer to it, and a collected delegate would leave that pointer dangling.
        /// </summary>
        static Delegate cb_GetFCMNotificationData;
        static Delegate cb_GetGPSCoordinates;
        static Delegate cb_GetNativeAppUrlWithBaseURL_Ljava_lang_String_;
        static Delegate cb_OpenExternalLink_Lorg_json_JSONObject_;
        static Delegate cb_PluginsActivity;
        static Delegate cb_ProcessOnNewIntent_Landroid_net_Uri_;
        static Delegate cb_ProcessWebviewMessage_Ljava_lang_String_;
        static Delegate cb_SaveCurrentUserInfo_Lorg_json_JSONObject_;
        static Delegate cb_SendNativeAppVersion;
        static Delegate cb_SetClientWebview_Landroid_webkit_WebView_;
        static Delegate cb_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_;

        /// <summary>
        /// Names in this group follow the lower-case Java method names while the managed methods
        /// are upper-case; only the handler method name given in Register must match exactly, these
        /// fields are referenced by their own handler alone.
        /// </summary>
        static Delegate cb_getAppSettings_Lorg_json_JSONObject_;
        static Delegate cb_getDatabaseFile_Landroid_app_Activity_;
        static Delegate cb_getJsonObjectFromString_Ljava_lang_String_;
        static Delegate cb_getLicense_Landroid_app_Activity_;
        static Delegate cb_getPathFromDeepLink_Ljava_lang_String_;
        static Delegate cb_handleApplink_Landroid_net_Uri_;
        static Delegate cb_onActivityResult_IILandroid_content_Intent_;
        static Delegate cb_onActivityTrackerCallback;
        static Delegate cb_onCamerControlCallback;
        static Delegate cb_onFileControlCallback;
        static Delegate cb_onRequestPermissionsResult_IarrayLjava_lang_String_arrayI;
        static Delegate cb_onScannerControlCallback;
        static Delegate cb_onSocialSharingCallback;
        static Delegate cb_openBrowserTab_Ljava_lang_String_;
        static Delegate cb_postMessage_Ljava_lang_String_;
        static Delegate cb_processWebviewNavigationAction_Ljava_lang_String_;
        static Delegate cb_showToastMessage_Ljava_lang_String_;
        static Delegate cb_startDocumentScan_Ljava_lang_String_Ljava_lang_String_;
        static Delegate cb_unInitialize;
        static Delegate cb_updateData;
        static Delegate cb_writeToFile_Ljava_lang_String_;

        /// <summary>
        /// The cast to Func&lt;IntPtr, IntPtr, IntPtr&gt; must match n_GetQuavivoWebview exactly:
        /// JNI environment, the Java this, and a returned object handle.
        /// JNINativeWrapper.CreateDelegate wraps the marshaller so a managed exception is handled
        /// at the JNI boundary instead of unwinding through native frames.
        /// </summary>
        private static Delegate GetGetQuavivoWebviewHandler()
        {
            // Created on first request. The runtime asks for it when a managed subclass overrides
            // QuavivoWebview.
            if (cb_getQuavivoWebview == null)
                cb_getQuavivoWebview = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetQuavivoWebview);

            return cb_getQuavivoWebview;
        }

        /// <summary>
        /// Java enters here for an overridden getQuavivoWebview; the managed peer is found for the
        /// Java this without taking ownership, because that reference belongs to Java's call frame.
        /// </summary>
        private static IntPtr n_GetQuavivoWebview(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the WebView the override
            // returned; Java owns that reference once this method returns.
            return JNIEnv.ToLocalJniHandle (__this.QuavivoWebview);
        }

        public virtual unsafe global::Android.Webkit.WebView QuavivoWebview
        {
            // The third Register argument names the static handler the runtime looks up by name
            // when a managed subclass overrides this member. Renaming GetGetQuavivoWebviewHandler
            // without updating this string leaves the override unreachable from Java.
            [Register("getQuavivoWebview", "()Landroid/webkit/WebView;", "GetGetQuavivoWebviewHandler")]

            get {
                const string __id = "getQuavivoWebview.()Landroid/webkit/WebView;";
                try {
                    // The virtual invoke is the base path a managed override reaches when it calls
                    // its base. Java dispatch of this method to a managed override enters through
                    // n_GetQuavivoWebview instead, so that handler and this getter must keep the
                    // same JNI name and signature.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /*----------------------- JNI Callbacks  -------------------------*/
        [Register("DidReceiveNotificationResponse", "(Ljava/lang/String;)V", "")]
        public static unsafe void DidReceiveNotificationResponse(string jsonMessage)
        {
            // Static call with no override path: the Java static method runs directly. NewString
            // creates a Java string as a local reference, deleted in the finally, so repeated
            // calls do not fill the JNI local reference table.
            var native_jsonMessage = JNIEnv.NewString(jsonMessage);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_jsonMessage);
                // The JSON text is passed as a plain java.lang.String; the managed side neither
                // parses nor checks it.
                _members.StaticMethods.InvokeVoidMethod ("DidReceiveNotificationResponse.(Ljava/lang/String;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_jsonMessage);
            }
        }

        /// <summary>
        /// Sends an Activity and a token string to the Java static method. The two arguments are
        /// released differently: the string is a local reference made here and is deleted, while
        /// the Activity handle is borrowed from its wrapper and only kept alive.
        /// </summary>
        [Register("DidReceiveRegistrationTokenFcmNotification", "(Landroid/app/Activity;Ljava/lang/String;)V", "")]
        public static unsafe void DidReceiveRegistrationTokenFcmNotification (Activity context, string fcmToken)
        {
            var native_fcmToken = JNIEnv.NewString(fcmToken);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (native_fcmToken);
                _members.StaticMethods.InvokeVoidMethod ("DidReceiveRegistrationTokenFcmNotification.(Landroid/app/Activity;Ljava/lang/String;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_fcmToken);
                global::System.GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Variant registered under its own Java name that sends only the token; with no Java
        /// object argument there is nothing to keep alive, so the finally only deletes the string
        /// reference.
        /// </summary>
        [Register("DidReceiveRegistrationTokenFcmNotificationEX", "(Ljava/lang/String;)V", "")]
        public static unsafe void DidReceiveRegistrationTokenFcmNotificationEX (string fcmToken)
        {
            var native_fcmToken = JNIEnv.NewString(fcmToken);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_fcmToken);
                _members.StaticMethods.InvokeVoidMethod ("DidReceiveRegistrationTokenFcmNotificationEX.(Ljava/lang/String;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_fcmToken);
            }
        }

        /// <summary>
        /// Action&lt;IntPtr, IntPtr&gt; fits a Java method with no arguments and a void result; the
        /// runtime finds this method by the name given in the Register attribute on
        /// GetFCMNotificationData.
        /// </summary>
        private static Delegate GetGetFCMNotificationDataHandler()
        {
            if (cb_GetFCMNotificationData == null)
                cb_GetFCMNotificationData = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_GetFCMNotificationData);

            return cb_GetFCMNotificationData;
        }

        /// <summary>
        /// Reached from Java when a managed subclass overrides GetFCMNotificationData; it resolves
        /// the managed peer from the Java this and calls the override through ordinary virtual
        /// dispatch.
        /// </summary>
        private static void n_GetFCMNotificationData(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.GetFCMNotificationData();
        }

        /// <summary>
        /// C# callers reach the Java implementation through the invoke below, while Java reaches a
        /// managed override through n_GetFCMNotificationData; both depend on the name and "()V"
        /// signature in this attribute staying in step.
        /// </summary>
        [Register("GetFCMNotificationData", "()V", "GetGetFCMNotificationDataHandler")]
        public virtual unsafe void GetFCMNotificationData()
        {
            const string __id = "GetFCMNotificationData.()V";
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        private static Delegate GetGetGPSCoordinatesHandler()
        {
            if (cb_GetGPSCoordinates == null)
                cb_GetGPSCoordinates = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_GetGPSCoordinates);

            return cb_GetGPSCoordinates;
        }

        private static void n_GetGPSCoordinates(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.GetGPSCoordinates();
        }

        /// <summary>
        /// Same void, no-argument dispatch as GetFCMNotificationData; since nothing is returned, an
        /// exception raised by the Java method is the only outcome a caller can observe.
        /// </summary>
        [Register("GetGPSCoordinates", "()V", "GetGetGPSCoordinatesHandler")]
        public virtual unsafe void GetGPSCoordinates ()
        {
            const string __id = "GetGPSCoordinates.()V";
            try {
				
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Static string-to-string call: baseURL becomes a Java string local reference, deleted in
        /// the finally, and the Java result is read into a managed string with TransferLocalRef,
        /// which also releases the returned reference.
        /// </summary>
        [Register("GetNativeAppUrl", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetNativeAppUrl(string baseURL)
        {
            var native_baseURL = JNIEnv.NewString (baseURL);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_baseURL);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("GetNativeAppUrl.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_baseURL);
            }
        }

        /// <summary>
        /// Func&lt;IntPtr, IntPtr, IntPtr, IntPtr&gt; stands for environment, Java this, the
        /// baseURL string handle, and the returned string handle.
        /// </summary>
        private static Delegate GetGetNativeAppUrlWithBaseURL_Ljava_lang_String_Handler()
        {
            if (cb_GetNativeAppUrlWithBaseURL_Ljava_lang_String_ == null)
                cb_GetNativeAppUrlWithBaseURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetNativeAppUrlWithBaseURL_Ljava_lang_String_);

            return cb_GetNativeAppUrlWithBaseURL_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming string reference stays with Java (DoNotTransfer); the result is a new local
        /// reference from NewString that Java takes as the method result, so it is not deleted
        /// here.
        /// </summary>
        private static IntPtr n_GetNativeAppUrlWithBaseURL_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_baseURL)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string baseURL = JNIEnv.GetString(native_baseURL, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.NewString(__this.GetNativeAppUrlWithBaseURL(baseURL));
            return __ret;
        }

        /// <summary>
        /// Instance counterpart of the static GetNativeAppUrl under its own Java name; a subclass
        /// override of this method is what Java calls through the handler above.
        /// </summary>
        [Register("GetNativeAppUrlWithBaseURL", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetNativeAppUrlWithBaseURL_Ljava_lang_String_Handler")]
        public virtual unsafe string GetNativeAppUrlWithBaseURL(string baseURL)
        {
            const string __id = "GetNativeAppUrlWithBaseURL.(Ljava/lang/String;)Ljava/lang/String;";
            // The Java string is created before the try, so if NewString throws there is no
            // reference yet for the finally to delete.
            var native_baseURL = JNIEnv.NewString(baseURL);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_baseURL);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_baseURL);
            }
        }

        private static Delegate GetOpenExternalLink_Lorg_json_JSONObject_Handler()
        {
            if (cb_OpenExternalLink_Lorg_json_JSONObject_ == null)
                cb_OpenExternalLink_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_OpenExternalLink_Lorg_json_JSONObject_);

            return cb_OpenExternalLink_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// The JSONObject wrapper is built without taking ownership and refers to the Java object
        /// Java passed, so the override reads that same org.json object.
        /// </summary>
        private static void n_OpenExternalLink_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_actionObj)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var actionObj = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_actionObj, JniHandleOwnership.DoNotTransfer);
            __this.OpenExternalLink(actionObj);
        }

        /// <summary>
        /// actionObj travels as the handle of its JSONObject wrapper; a null actionObj becomes a
        /// null Java reference, and how that is treated is left to the Java method.
        /// </summary>
        [Register("OpenExternalLink", "(Lorg/json/JSONObject;)V", "GetOpenExternalLink_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void OpenExternalLink (global::Org.Json.JSONObject actionObj)
        {
            const string __id = "OpenExternalLink.(Lorg/json/JSONObject;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((actionObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionObj).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (actionObj);
            }
        }

        private static Delegate GetPluginsActivityHandler()
        {
            if (cb_PluginsActivity == null)
                cb_PluginsActivity = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_PluginsActivity);

            return cb_PluginsActivity;
        }

        /// <summary>
        /// Java calls this when a subclass overrides PluginsActivity; the Activity the override
        /// returns goes back to Java as a fresh local reference.
        /// </summary>
        private static IntPtr n_PluginsActivity(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.PluginsActivity());
        }

        /// <summary>
        /// Returns the Activity the Java object reports; GetObject maps it to the managed Activity
        /// peer already bound to that Java object when one exists.
        /// </summary>
        [Register("PluginsActivity", "()Landroid/app/Activity;", "GetPluginsActivityHandler")]
        public virtual unsafe global::Android.App.Activity PluginsActivity ()
        {
            const string __id = "PluginsActivity.()Landroid/app/Activity;";
            try {
				
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// The bool in Func&lt;..., bool&gt; is the JNI boolean result for the Z in the signature;
        /// the override's answer goes to Java unchanged.
        /// </summary>
        private static Delegate GetProcessOnNewIntent_Landroid_net_Uri_Handler()
        {
            if (cb_ProcessOnNewIntent_Landroid_net_Uri_ == null)
                cb_ProcessOnNewIntent_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_ProcessOnNewIntent_Landroid_net_Uri_);

            return cb_ProcessOnNewIntent_Landroid_net_Uri_;
        }

        /// <summary>
        /// The Uri from Java is wrapped without ownership before being handed to the override.
        /// </summary>
        private static bool n_ProcessOnNewIntent_Landroid_net_Uri_(IntPtr jnienv, IntPtr native__this, IntPtr native_linkUri)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var linkUri = Java.Lang.Object.GetObject<Android.Net.Uri>(native_linkUri, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.ProcessOnNewIntent(linkUri);
            return __ret;
        }

        /// <summary>
        /// Returns a primitive boolean, so unlike ProcessWebviewNavigationAction there is no null
        /// result to handle.
        /// </summary>
        [Register("ProcessOnNewIntent", "(Landroid/net/Uri;)Z", "GetProcessOnNewIntent_Landroid_net_Uri_Handler")]
        public virtual unsafe bool ProcessOnNewIntent(global::Android.Net.Uri linkUri)
        {
            const string __id = "ProcessOnNewIntent.(Landroid/net/Uri;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((linkUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) linkUri).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                global::System.GC.KeepAlive (linkUri);
            }
        }

        private static Delegate GetProcessWebviewMessage_Ljava_lang_String_Handler()
        {
            if (cb_ProcessWebviewMessage_Ljava_lang_String_ == null)
                cb_ProcessWebviewMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_ProcessWebviewMessage_Ljava_lang_String_);

            return cb_ProcessWebviewMessage_Ljava_lang_String_;
        }

        /// <summary>
        /// GetString with DoNotTransfer reads the Java string into a managed string and leaves the
        /// reference with Java.
        /// </summary>
        private static void n_ProcessWebviewMessage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_data)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string data = JNIEnv.GetString(native_data, JniHandleOwnership.DoNotTransfer);
            __this.ProcessWebviewMessage(data);
        }

        /// <summary>
        /// Hands the message string to Java as text; any parsing is done by the Java method, not
        /// here.
        /// </summary>
        [Register("ProcessWebviewMessage", "(Ljava/lang/String;)V", "GetProcessWebviewMessage_Ljava_lang_String_Handler")]
        public virtual unsafe void ProcessWebviewMessage (string data)
        {
            const string __id = "ProcessWebviewMessage.(Ljava/lang/String;)V";
            // native_data is a local reference owned by this method; the finally deletes it even
            // when the Java call throws.
            var native_data = JNIEnv.NewString (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_data);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_data);
            }
        }

        private static Delegate GetSaveCurrentUserInfo_Lorg_json_JSONObject_Handler()
        {
            if (cb_SaveCurrentUserInfo_Lorg_json_JSONObject_ == null)
                cb_SaveCurrentUserInfo_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SaveCurrentUserInfo_Lorg_json_JSONObject_);

            return cb_SaveCurrentUserInfo_Lorg_json_JSONObject_;
        }

        private static void n_SaveCurrentUserInfo_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_actionObj)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var actionObj = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_actionObj, JniHandleOwnership.DoNotTransfer);
            __this.SaveCurrentUserInfo(actionObj);
        }

        /// <summary>
        /// Passes the JSONObject to Java by handle; Java receives the same org.json object, so
        /// changes the Java method makes to it are visible through actionObj after the call.
        /// </summary>
        [Register("SaveCurrentUserInfo", "(Lorg/json/JSONObject;)V", "GetSaveCurrentUserInfo_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void SaveCurrentUserInfo(global::Org.Json.JSONObject actionObj)
        {
            const string __id = "SaveCurrentUserInfo.(Lorg/json/JSONObject;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The null check maps a C# null to a null Java reference; reading Handle through a
                // null wrapper would throw a NullReferenceException instead.
                __args[0] = new JniArgumentValue(
                    (actionObj == null)
                    ? IntPtr.Zero
                    : ((Java.Lang.Object)actionObj)
                    .Handle
                );
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);

            }
            finally
            {
                global::System.GC.KeepAlive(actionObj);
            }
        }

        private static Delegate GetSendNativeAppVersionHandler()
        {
            if (cb_SendNativeAppVersion == null)
                cb_SendNativeAppVersion = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_SendNativeAppVersion);

            return cb_SendNativeAppVersion;
        }

        private static void n_SendNativeAppVersion(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SendNativeAppVersion();
        }

        /// <summary>
        /// Void call with no arguments; the managed side supplies no version, so whatever the Java
        /// method sends comes from the Java side.
        /// </summary>
        [Register("SendNativeAppVersion", "()V", "GetSendNativeAppVersionHandler")]
        public virtual unsafe void SendNativeAppVersion ()
        {
            const string __id = "SendNativeAppVersion.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        private static Delegate GetSetClientWebview_Landroid_webkit_WebView_Handler()
        {
            if (cb_SetClientWebview_Landroid_webkit_WebView_ == null)
                cb_SetClientWebview_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetClientWebview_Landroid_webkit_WebView_);

            return cb_SetClientWebview_Landroid_webkit_WebView_;
        }

        private static void n_SetClientWebview_Landroid_webkit_WebView_(IntPtr jnienv, IntPtr native__this, IntPtr native_quavivoWebview)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var quavivoWebview = Java.Lang.Object.GetObject<Android.Webkit.WebView>(native_quavivoWebview, JniHandleOwnership.DoNotTransfer);
            __this.SetClientWebview(quavivoWebview);
        }

        /// <summary>
        /// Only Java state changes here; nothing on the managed side records the WebView, so
        /// QuavivoWebview, which calls a Java getter, is the managed way to read any stored value
        /// back.
        /// </summary>
        [Register("SetClientWebview", "(Landroid/webkit/WebView;)V", "GetSetClientWebview_Landroid_webkit_WebView_Handler")]
        public virtual unsafe void SetClientWebview (global::Android.Webkit.WebView quavivoWebview)
        {
            const string __id = "SetClientWebview.(Landroid/webkit/WebView;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((quavivoWebview == null) ? IntPtr.Zero : ((global::Java.Lang.Object) quavivoWebview).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive(quavivoWebview);
            }
        }

        /// <summary>
        /// Four IntPtr parameters: environment, Java this, the Activity handle and the WebView
        /// handle, in the order of the JNI signature.
        /// </summary>
        private static Delegate GetSetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_Handler()
        {
            if (cb_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_ == null)
                cb_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_);

            return cb_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_;
        }

        /// <summary>
        /// Arguments are unwrapped in signature order; swapping the two handles would make
        /// GetObject wrap an Activity handle as a WebView.
        /// </summary>
        private static void n_SetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_quavivoWebview)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = Java.Lang.Object.GetObject<Android.App.Activity>(native_context, JniHandleOwnership.DoNotTransfer);
            var quavivoWebview = Java.Lang.Object.GetObject<Android.Webkit.WebView> (native_quavivoWebview, JniHandleOwnership.DoNotTransfer);
            __this.SetTargetWithWebview(context, quavivoWebview);
        }

        /// <summary>
        /// Sets both targets in one Java call; the arguments follow the same null and lifetime
        /// rules as the two-argument constructor.
        /// </summary>
        [Register("SetTargetWithWebview", "(Landroid/app/Activity;Landroid/webkit/WebView;)V", "GetSetTargetWithWebview_Landroid_app_Activity_Landroid_webkit_WebView_Handler")]
        public virtual unsafe void SetTargetWithWebview (global::Android.App.Activity context, global::Android.Webkit.WebView quavivoWebview)
        {
            const string __id = "SetTargetWithWebview.(Landroid/app/Activity;Landroid/webkit/WebView;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((quavivoWebview == null) ? IntPtr.Zero : ((global::Java.Lang.Object) quavivoWebview).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (quavivoWebview);
            }
        }

        /// <summary>
        /// Static, like DidReceiveNotificationResponse, with the JSON payload passed as a Java
        /// string the managed side does not inspect.
        /// </summary>
        [Register("WillPresentForegroundNotification", "(Ljava/lang/String;)V", "")]
        public static unsafe void WillPresentForegroundNotification(string jsonPayload)
        {
            var native_jsonPayload = JNIEnv.NewString(jsonPayload);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_jsonPayload);
                _members.StaticMethods.InvokeVoidMethod ("WillPresentForegroundNotification.(Ljava/lang/String;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_jsonPayload);
            }
        }

        private static Delegate GetGetAppSettings_Lorg_json_JSONObject_Handler()
        {
            if (cb_getAppSettings_Lorg_json_JSONObject_ == null)
                cb_getAppSettings_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_GetAppSettings_Lorg_json_JSONObject_);

            return cb_getAppSettings_Lorg_json_JSONObject_;
        }

        private static void n_GetAppSettings_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_actionObj)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var actionObj = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_actionObj, JniHandleOwnership.DoNotTransfer);
            __this.GetAppSettings(actionObj);
        }

        /// <summary>
        /// The Java name is getAppSettings while the managed name is GetAppSettings; the __id key
        /// below must use the Java spelling, not the managed one.
        /// </summary>
        [Register("getAppSettings", "(Lorg/json/JSONObject;)V", "GetGetAppSettings_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void GetAppSettings (global::Org.Json.JSONObject actionObj)
        {
            const string __id = "getAppSettings.(Lorg/json/JSONObject;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((actionObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionObj).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (actionObj);
            }
        }

        /// <summary>
        /// The handler returns IntPtr because a Java byte[] is an object reference, not a
        /// primitive.
        /// </summary>
        private static Delegate GetGetDatabaseFile_Landroid_app_Activity_Handler()
        {
            if (cb_getDatabaseFile_Landroid_app_Activity_ == null)
                cb_getDatabaseFile_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDatabaseFile_Landroid_app_Activity_);

            return cb_getDatabaseFile_Landroid_app_Activity_;
        }

        /// <summary>
        /// NewArray creates a new Java byte[] holding the override's bytes and returns it to Java
        /// as a local reference, so the bytes are duplicated across the boundary on each call.
        /// </summary>
        private static IntPtr n_GetDatabaseFile_Landroid_app_Activity_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var activity = Java.Lang.Object.GetObject<Android.App.Activity>(native_activity, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.NewArray(__this.GetDatabaseFile(activity));
            return __ret;
        }

        /// <summary>
        /// GetArray with TransferLocalRef builds a managed byte[] from the Java array and releases
        /// the returned reference, so the result does not change if the Java array changes later.
        /// </summary>
        [Register("getDatabaseFile", "(Landroid/app/Activity;)[B", "GetGetDatabaseFile_Landroid_app_Activity_Handler")]
        public virtual unsafe byte[] GetDatabaseFile (global::Android.App.Activity activity)
        {
            const string __id = "getDatabaseFile.(Landroid/app/Activity;)[B";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                global::System.GC.KeepAlive (activity);
            }
        }

        /// <summary>
        /// Returns the Java Map&lt;String,String&gt; for a phone number as an IDictionary through
        /// JavaDictionary; TransferLocalRef hands the map's reference to the returned dictionary.
        /// </summary>
        [Register("getDialingCodePhoneNumber", "(Ljava/lang/String;)Ljava/util/Map;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<string, string> GetDialingCodePhoneNumber(string phoneNumber)
        {
            var native_phoneNumber = JNIEnv.NewString(phoneNumber);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args[0] = new JniArgumentValue(native_phoneNumber);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getDialingCodePhoneNumber.(Ljava/lang/String;)Ljava/util/Map;", __args);
                return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_phoneNumber);
            }
        }

        private static Delegate GetGetJsonObjectFromString_Ljava_lang_String_Handler()
        {
            if (cb_getJsonObjectFromString_Ljava_lang_String_ == null)
                cb_getJsonObjectFromString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetJsonObjectFromString_Ljava_lang_String_);

            return cb_getJsonObjectFromString_Ljava_lang_String_;
        }

        /// <summary>
        /// The JSONObject returned by the override goes back to Java as a new local reference.
        /// </summary>
        private static IntPtr n_GetJsonObjectFromString_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonStr)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string jsonStr = JNIEnv.GetString(native_jsonStr, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.GetJsonObjectFromString(jsonStr));
            return __ret;
        }

        /// <summary>
        /// Parsing is left to the Java method; the managed side only moves the string in and the
        /// resulting JSONObject peer out.
        /// </summary>
        [Register("getJsonObjectFromString", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetJsonObjectFromString_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Json.JSONObject GetJsonObjectFromString (string jsonStr)
        {
            const string __id = "getJsonObjectFromString.(Ljava/lang/String;)Lorg/json/JSONObject;";
            var native_jsonStr = JNIEnv.NewString (jsonStr);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_jsonStr);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_jsonStr);
            }
        }

        private static Delegate GetGetLicense_Landroid_app_Activity_Handler()
        {
            if (cb_getLicense_Landroid_app_Activity_ == null)
                cb_getLicense_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLicense_Landroid_app_Activity_);

            return cb_getLicense_Landroid_app_Activity_;
        }

        private static IntPtr n_GetLicense_Landroid_app_Activity_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var activity = Java.Lang.Object.GetObject<Android.App.Activity>(native_activity, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.NewArray(__this.GetLicense(activity));
            return __ret;
        }

        /// <summary>
        /// Same byte[] round trip as GetDatabaseFile under a different Java method; the activity
        /// argument is borrowed and kept alive, not deleted.
        /// </summary>
        [Register("getLicense", "(Landroid/app/Activity;)[B", "GetGetLicense_Landroid_app_Activity_Handler")]
        public virtual unsafe byte[] GetLicense (global::Android.App.Activity activity)
        {
            const string __id = "getLicense.(Landroid/app/Activity;)[B";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                global::System.GC.KeepAlive (activity);
            }
        }

        private static Delegate GetGetPathFromDeepLink_Ljava_lang_String_Handler()
        {
            if (cb_getPathFromDeepLink_Ljava_lang_String_ == null)
                cb_getPathFromDeepLink_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPathFromDeepLink_Ljava_lang_String_);

            return cb_getPathFromDeepLink_Ljava_lang_String_;
        }

        private static IntPtr n_GetPathFromDeepLink_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_urlPath)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string urlPath = JNIEnv.GetString(native_urlPath, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewString(__this.GetPathFromDeepLink(urlPath));
            return __ret;
        }

        /// <summary>
        /// String in, string out, each with its own ownership rule: the argument reference is
        /// created and deleted here, the result reference is taken over by GetString.
        /// </summary>
        [Register("getPathFromDeepLink", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetPathFromDeepLink_Ljava_lang_String_Handler")]
        public virtual unsafe string GetPathFromDeepLink (string urlPath)
        {
            const string __id = "getPathFromDeepLink.(Ljava/lang/String;)Ljava/lang/String;";
            var native_urlPath = JNIEnv.NewString (urlPath);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_urlPath);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_urlPath);
            }
        }

        private static Delegate GetHandleApplink_Landroid_net_Uri_Handler()
        {
            if (cb_handleApplink_Landroid_net_Uri_ == null)
                cb_handleApplink_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleApplink_Landroid_net_Uri_);

            return cb_handleApplink_Landroid_net_Uri_;
        }

        private static bool n_HandleApplink_Landroid_net_Uri_(IntPtr jnienv, IntPtr native__this, IntPtr native_linkUri)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var linkUri = Java.Lang.Object.GetObject<Android.Net.Uri>(native_linkUri, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.HandleApplink(linkUri);
            return __ret;
        }

        /// <summary>
        /// Boolean result like ProcessOnNewIntent for the same Uri type; the two are registered
        /// under separate Java names and can be overridden independently.
        /// </summary>
        [Register("handleApplink", "(Landroid/net/Uri;)Z", "GetHandleApplink_Landroid_net_Uri_Handler")]
        public virtual unsafe bool HandleApplink (global::Android.Net.Uri linkUri)
        {
            const string __id = "handleApplink.(Landroid/net/Uri;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((linkUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) linkUri).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                global::System.GC.KeepAlive (linkUri);
            }
        }

        /// <summary>
        /// Action&lt;IntPtr, IntPtr, int, int, IntPtr&gt;: the two ints of the (II...) signature
        /// arrive as plain values, and only the Intent needs a handle.
        /// </summary>
        private static Delegate GetOnActivityResult_IILandroid_content_Intent_Handler()
        {
            if (cb_onActivityResult_IILandroid_content_Intent_ == null)
                cb_onActivityResult_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int, IntPtr>) n_OnActivityResult_IILandroid_content_Intent_);

            return cb_onActivityResult_IILandroid_content_Intent_;
        }

        /// <summary>
        /// Request and result codes pass through unchanged; only the Intent is wrapped, without
        /// ownership.
        /// </summary>
        private static void n_OnActivityResult_IILandroid_content_Intent_(IntPtr jnienv, IntPtr native__this, int requestCode, int resultCode, IntPtr native_intent)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(native_intent, JniHandleOwnership.DoNotTransfer);
            __this.OnActivityResult(requestCode, resultCode, intent);
        }

        /// <summary>
        /// The two int codes are copied into argument slots by value; only the Intent handle needs
        /// KeepAlive after the call.
        /// </summary>
        [Register("onActivityResult", "(IILandroid/content/Intent;)V", "GetOnActivityResult_IILandroid_content_Intent_Handler")]
        public virtual unsafe void OnActivityResult (int requestCode, int resultCode, global::Android.Content.Intent intent)
        {
            const string __id = "onActivityResult.(IILandroid/content/Intent;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (requestCode);
                __args [1] = new JniArgumentValue (resultCode);
                __args [2] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (intent);
            }
        }

        private static Delegate GetOnActivityTrackerCallbackHandler()
        {
            if (cb_onActivityTrackerCallback == null)
                cb_onActivityTrackerCallback = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_OnActivityTrackerCallback);

            return cb_onActivityTrackerCallback;
        }

        /// <summary>
        /// Returns the interface object the override supplies to Java as a local reference to the
        /// Java object behind that managed value.
        /// </summary>
        private static IntPtr n_OnActivityTrackerCallback(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.OnActivityTrackerCallback());
        }

        /// <summary>
        /// GetObject maps the returned Java object to the managed interface type; when no managed
        /// class implements that interface, the runtime wraps the object with the invoker named in
        /// the interface's Register attribute.
        /// </summary>
        [Register("onActivityTrackerCallback", "()Lcom/quavivo/aar/ActivityLifecycleTracker$ActivityLifecycleTrackerInterface;", "GetOnActivityTrackerCallbackHandler")]
        public virtual unsafe global::Com.Quavivo.Aar.ActivityLifecycleTracker.IActivityLifecycleTrackerInterface OnActivityTrackerCallback ()
        {
            const string __id = "onActivityTrackerCallback.()Lcom/quavivo/aar/ActivityLifecycleTracker$ActivityLifecycleTrackerInterface;";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ActivityLifecycleTracker.IActivityLifecycleTrackerInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        private static Delegate GetOnCamerControlCallbackHandler()
        {
            if (cb_onCamerControlCallback == null)
                cb_onCamerControlCallback = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_OnCamerControlCallback);

            return cb_onCamerControlCallback;
        }

        /// <summary>
        /// Same marshalling as n_OnActivityTrackerCallback, for the camera control interface.
        /// </summary>
        private static IntPtr n_OnCamerControlCallback(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.OnCamerControlCallback());
        }

        /// <summary>
        /// The Java name in __id must match the Register name exactly, letter for letter; any
        /// difference makes the method lookup fail at the first call.
        /// </summary>
        [Register("onCamerControlCallback", "()Lcom/quavivo/aar/CameraControl$CameraControlInterface;", "GetOnCamerControlCallbackHandler")]
        public virtual unsafe global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface OnCamerControlCallback ()
        {
            const string __id = "onCamerControlCallback.()Lcom/quavivo/aar/CameraControl$CameraControlInterface;";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        private static Delegate GetOnFileControlCallbackHandler()
        {
            if (cb_onFileControlCallback == null)
                cb_onFileControlCallback = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_OnFileControlCallback);

            return cb_onFileControlCallback;
        }

        private static IntPtr n_OnFileControlCallback(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.OnFileControlCallback());
        }

        /// <summary>
        /// Like the other ...Callback members, takes no arguments and only returns a Java object,
        /// here seen through the file control interface.
        /// </summary>
        [Register("onFileControlCallback", "()Lcom/quavivo/aar/FileControl$FileControlInterface;", "GetOnFileControlCallbackHandler")]
        public virtual unsafe global::Com.Quavivo.Aar.FileControl.IFileControlInterface OnFileControlCallback ()
        {
            const string __id = "onFileControlCallback.()Lcom/quavivo/aar/FileControl$FileControlInterface;";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.FileControl.IFileControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// The two arrays arrive as IntPtr handles because JNI passes String[] and int[] as object
        /// references.
        /// </summary>
        private static Delegate GetOnRequestPermissionsResult_IarrayLjava_lang_String_arrayIHandler()
        {
            if (cb_onRequestPermissionsResult_IarrayLjava_lang_String_arrayI == null)
                cb_onRequestPermissionsResult_IarrayLjava_lang_String_arrayI = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_OnRequestPermissionsResult_IarrayLjava_lang_String_arrayI);

            return cb_onRequestPermissionsResult_IarrayLjava_lang_String_arrayI;
        }

        /// <summary>
        /// GetArray builds managed arrays from both Java arrays before the override runs.
        /// </summary>
        private static void n_OnRequestPermissionsResult_IarrayLjava_lang_String_arrayI(IntPtr jnienv, IntPtr native__this, int requestCode, IntPtr native_permissions, IntPtr native_grantResults)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var permissions = (string[]) JNIEnv.GetArray(native_permissions, JniHandleOwnership.DoNotTransfer, typeof (string));
            var grantResults = (int[]) JNIEnv.GetArray(native_grantResults, JniHandleOwnership.DoNotTransfer, typeof (int));
            __this.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            // After the override returns, its changes to the managed arrays are copied back into
            // the Java arrays so the Java caller sees them; the null checks skip the copy when
            // there is no array.
            if (permissions != null)
                JNIEnv.CopyArray(permissions, native_permissions);
            if (grantResults != null)
                JNIEnv.CopyArray(grantResults, native_grantResults);
        }

        /// <summary>
        /// Arrays behave as in-out on both paths: each side works on its own array, and the
        /// contents are written back after the call returns.
        /// </summary>
        [Register("onRequestPermissionsResult", "(I[Ljava/lang/String;[I)V", "GetOnRequestPermissionsResult_IarrayLjava_lang_String_arrayIHandler")]
        public virtual unsafe void OnRequestPermissionsResult (int requestCode, string[] permissions, int[] grantResults)
        {
            const string __id = "onRequestPermissionsResult.(I[Ljava/lang/String;[I)V";
            // NewArray makes Java arrays from the managed ones before the call; both are created
            // outside the try, ahead of the Java call.
            var native_permissions = JNIEnv.NewArray (permissions);
            var native_grantResults = JNIEnv.NewArray (grantResults);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (requestCode);
                __args [1] = new JniArgumentValue (native_permissions);
                __args [2] = new JniArgumentValue (native_grantResults);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Copy back first, then delete: deleting the local reference first would leave
                // nothing to read Java's changes from.
                if (permissions != null) {
                    JNIEnv.CopyArray (native_permissions, permissions);
                    JNIEnv.DeleteLocalRef (native_permissions);
                }
                if (grantResults != null) {
                    JNIEnv.CopyArray (native_grantResults, grantResults);
                    JNIEnv.DeleteLocalRef (native_grantResults);
                }
                global::System.GC.KeepAlive (permissions);
                global::System.GC.KeepAlive (grantResults);
            }
        }

        private static Delegate GetOnScannerControlCallbackHandler()
        {
            if (cb_onScannerControlCallback == null)
                cb_onScannerControlCallback = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_OnScannerControlCallback);

            return cb_onScannerControlCallback;
        }

        private static IntPtr n_OnScannerControlCallback(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.OnScannerControlCallback());
        }

        /// <summary>
        /// Same no-argument, interface-returning shape as the other ...Callback members, for the
        /// scanner control interface.
        /// </summary>
        [Register("onScannerControlCallback", "()Lcom/quavivo/aar/ScannerControl$ScannerControlInterface;", "GetOnScannerControlCallbackHandler")]
        public virtual unsafe global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface OnScannerControlCallback ()
        {
            const string __id = "onScannerControlCallback.()Lcom/quavivo/aar/ScannerControl$ScannerControlInterface;";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        private static Delegate GetOnSocialSharingCallbackHandler()
        {
            if (cb_onSocialSharingCallback == null)
                cb_onSocialSharingCallback = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_OnSocialSharingCallback);

            return cb_onSocialSharingCallback;
        }

        private static IntPtr n_OnSocialSharingCallback(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.OnSocialSharingCallback());
        }

        /// <summary>
        /// Returns the social sharing interface object the Java method provides, mapped through
        /// GetObject like the other callback getters.
        /// </summary>
        [Register("onSocialSharingCallback", "()Lcom/quavivo/aar/SocialSharingControl$SocialSharingControlInterface;", "GetOnSocialSharingCallbackHandler")]
        public virtual unsafe global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface OnSocialSharingCallback ()
        {
            const string __id = "onSocialSharingCallback.()Lcom/quavivo/aar/SocialSharingControl$SocialSharingControlInterface;";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.SocialSharingControl.ISocialSharingControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        private static Delegate GetOpenBrowserTab_Ljava_lang_String_Handler()
        {
            if (cb_openBrowserTab_Ljava_lang_String_ == null)
                cb_openBrowserTab_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_OpenBrowserTab_Ljava_lang_String_);

            return cb_openBrowserTab_Ljava_lang_String_;
        }

        private static void n_OpenBrowserTab_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_url)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string url = JNIEnv.GetString(native_url, JniHandleOwnership.DoNotTransfer);
            __this.OpenBrowserTab(url);
        }

        /// <summary>
        /// Sends the URL to Java as a string; the managed side does not check or parse it.
        /// </summary>
        [Register("openBrowserTab", "(Ljava/lang/String;)V", "GetOpenBrowserTab_Ljava_lang_String_Handler")]
        public virtual unsafe void OpenBrowserTab (string url)
        {
            const string __id = "openBrowserTab.(Ljava/lang/String;)V";
            var native_url = JNIEnv.NewString (url);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_url);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_url);
            }
        }

        /// <summary>
        /// Static logging call with a tag and a message; both strings are created before the try
        /// and both deleted in the finally. The managed side does not check IsLoggingEnabled before
        /// calling.
        /// </summary>
        [Register("paLog", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void PaLog (string tag, string message)
        {
            var native_tag = JNIEnv.NewString (tag);
            var native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_tag);
                __args [1] = new JniArgumentValue (native_message);
                _members.StaticMethods.InvokeVoidMethod ("paLog.(Ljava/lang/String;Ljava/lang/String;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_tag);
                JNIEnv.DeleteLocalRef (native_message);
            }
        }

        private static Delegate GetPostMessage_Ljava_lang_String_Handler()
        {
            if (cb_postMessage_Ljava_lang_String_ == null)
                cb_postMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_PostMessage_Ljava_lang_String_);

            return cb_postMessage_Ljava_lang_String_;
        }

        private static void n_PostMessage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_actionData)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string actionData = JNIEnv.GetString(native_actionData, JniHandleOwnership.DoNotTransfer);
            __this.PostMessage(actionData);
        }

        /// <summary>
        /// Same shape as ProcessWebviewMessage but a different Java name, so the two can be
        /// overridden separately.
        /// </summary>
        [Register ("postMessage", "(Ljava/lang/String;)V", "GetPostMessage_Ljava_lang_String_Handler")]
        public virtual unsafe void PostMessage (string actionData)
        {
            const string __id = "postMessage.(Ljava/lang/String;)V";
            var native_actionData = JNIEnv.NewString (actionData);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_actionData);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_actionData);
            }
        }

        /// <summary>
        /// Returns IntPtr because the Java result is a java.lang.Boolean object, not a primitive.
        /// </summary>
        private static Delegate GetProcessWebviewNavigationAction_Ljava_lang_String_Handler()
        {
            if (cb_processWebviewNavigationAction_Ljava_lang_String_ == null)
                cb_processWebviewNavigationAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ProcessWebviewNavigationAction_Ljava_lang_String_);

            return cb_processWebviewNavigationAction_Ljava_lang_String_;
        }

        /// <summary>
        /// ToLocalJniHandle turns the override's Java.Lang.Boolean into a local reference Java
        /// receives; null is a valid value for this Java type.
        /// </summary>
        private static IntPtr n_ProcessWebviewNavigationAction_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_navigationActionUrl)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string navigationActionUrl = JNIEnv.GetString(native_navigationActionUrl, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.ProcessWebviewNavigationAction(navigationActionUrl));
            return __ret;
        }

        /// <summary>
        /// The result is a boxed Java Boolean with three outcomes, true, false or null, so callers
        /// must check for null before reading its value.
        /// </summary>
        [Register("processWebviewNavigationAction", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetProcessWebviewNavigationAction_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Lang.Boolean ProcessWebviewNavigationAction (string navigationActionUrl)
        {
            const string __id = "processWebviewNavigationAction.(Ljava/lang/String;)Ljava/lang/Boolean;";
            var native_navigationActionUrl = JNIEnv.NewString (navigationActionUrl);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_navigationActionUrl);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_navigationActionUrl);
            }
        }

        private static Delegate GetShowToastMessage_Ljava_lang_String_Handler()
        {
            if (cb_showToastMessage_Ljava_lang_String_ == null)
                cb_showToastMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_ShowToastMessage_Ljava_lang_String_);

            return cb_showToastMessage_Ljava_lang_String_;
        }

        private static void n_ShowToastMessage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            __this.ShowToastMessage(message);
        }

        /// <summary>
        /// Passes the message text to Java; this wrapper does not switch threads, so the Java
        /// method runs on the caller's thread.
        /// </summary>
        [Register("showToastMessage", "(Ljava/lang/String;)V", "GetShowToastMessage_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowToastMessage (string message)
        {
            const string __id = "showToastMessage.(Ljava/lang/String;)V";
            var native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_message);
            }
        }

        /// <summary>
        /// Two string handles follow the environment and this, in the order action then position
        /// from the signature.
        /// </summary>
        private static Delegate GetStartDocumentScan_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_startDocumentScan_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_startDocumentScan_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartDocumentScan_Ljava_lang_String_Ljava_lang_String_);

            return cb_startDocumentScan_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Both strings are read into managed strings in signature order before the override runs.
        /// </summary>
        private static void n_StartDocumentScan_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_action, IntPtr native_position)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string action = JNIEnv.GetString(native_action, JniHandleOwnership.DoNotTransfer);
            string position = JNIEnv.GetString(native_position, JniHandleOwnership.DoNotTransfer);
            __this.StartDocumentScan(action, position);
        }

        /// <summary>
        /// Both arguments are Java strings created here, and both references are deleted in the
        /// finally after the Java call.
        /// </summary>
        [Register("startDocumentScan", "(Ljava/lang/String;Ljava/lang/String;)V", "GetStartDocumentScan_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void StartDocumentScan (string action, string position)
        {
            const string __id = "startDocumentScan.(Ljava/lang/String;Ljava/lang/String;)V";
            var native_action = JNIEnv.NewString (action);
            var native_position = JNIEnv.NewString (position);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_action);
                __args [1] = new JniArgumentValue (native_position);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_action);
                JNIEnv.DeleteLocalRef (native_position);
            }
        }

        private static Delegate GetUnInitializeHandler()
        {
            if (cb_unInitialize == null)
                cb_unInitialize = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_UnInitialize);

            return cb_unInitialize;
        }

        private static void n_UnInitialize(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UnInitialize();
        }

        /// <summary>
        /// Void Java call with no arguments; it does not dispose this managed peer or release its
        /// handle, which stays usable until Dispose.
        /// </summary>
        [Register("unInitialize", "()V", "GetUnInitializeHandler")]
        public virtual unsafe void UnInitialize()
        {
            const string __id = "unInitialize.()V";
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        private static Delegate GetUpdateDataHandler()
        {
            if (cb_updateData == null)
                cb_updateData = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_UpdateData);

            return cb_updateData;
        }

        private static void n_UpdateData(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UpdateData();
        }

        /// <summary>
        /// Void Java call with no arguments, dispatched like UnInitialize.
        /// </summary>
        [Register("updateData", "()V", "GetUpdateDataHandler")]
        public virtual unsafe void UpdateData()
        {
            const string __id = "updateData.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        private static Delegate GetWriteToFile_Ljava_lang_String_Handler()
        {
            if (cb_writeToFile_Ljava_lang_String_ == null)
                cb_writeToFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_WriteToFile_Ljava_lang_String_);

            return cb_writeToFile_Ljava_lang_String_;
        }

        private static void n_WriteToFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_data)
        {
            var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string data = Android.Runtime.JNIEnv.GetString(native_data, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.WriteToFile(data);
        }

        /// <summary>
        /// Sends data to Java as a string; where and how it is written is decided by the Java
        /// method, not here.
        /// </summary>
        [Register("writeToFile", "(Ljava/lang/String;)V", "GetWriteToFile_Ljava_lang_String_Handler")]
        public virtual unsafe void WriteToFile (string data)
        {
            const string __id = "writeToFile.(Ljava/lang/String;)V";
            var native_data = Android.Runtime.JNIEnv.NewString (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_data);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
            }
        }

        /*---------------------------- Fields ----------------------------*/
        [Register("creditcardInstance")]
        public global::Com.Quavivo.Aar.CreditcardControl CreditcardInstance {
            // Reads the Java instance field creditcardInstance directly, with no method call; the
            // key joins the field name and its type descriptor with a dot.
            get {
                const string __id = "creditcardInstance.Lcom/quavivo/aar/CreditcardControl;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // TransferLocalRef gives the field value's local reference to GetObject, which
                // reuses an existing peer for that Java object when there is one.
                return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "creditcardInstance.Lcom/quavivo/aar/CreditcardControl;";

                // ToLocalJniHandle makes a local reference to the value's Java object; SetValue
                // stores it into the field, where Java holds its own reference, so the local one
                // is deleted in the finally.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Used by the constructors, methods, properties and field accessors of this class: it
        /// resolves methods and fields by "name.signature" key on first use and caches the IDs. It
        /// is keyed on the Java class name, which must match the class Register attribute.
        /// </summary>
        static readonly JniPeerMembers _members =
            new XAPeerMembers ("com/quavivo/aar/JSWebviewInterface", typeof (JSWebviewInterface));

        /// <summary>
        /// new hides the class_ref inherited from Application, so code in this class gets this Java
        /// class's reference.
        /// </summary>
        new internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Overriding JniPeerMembers makes base-class machinery use this class's members, so
        /// lookups resolve against this Java class rather than android.app.Application.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdType and ThresholdClass name the managed type and Java class this binding
        /// stands for; the runtime compares them with the instance's actual type to tell this class
        /// from a managed subclass when choosing how to dispatch.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Invoker used when Java hands over an object implementing MyCallbackInterface with no
        /// managed peer: each interface call becomes a JNI call on that object, with method IDs
        /// looked up on the object's own class and cached per instance.
        /// </summary>
        [global::Android.Runtime.Register ("com/quavivo/aar/JSWebviewInterface$MyCallbackInterface", DoNotGenerateAcw=true)]
        internal class IMyCallbackInterfaceInvoker : Java.Lang.Object, IMyCallbackInterface {
            /// <summary>
            /// Method IDs start as zero and are filled on first use of each member; they come from
            /// this instance's class_ref, so they belong to this object's class.
            /// </summary>
            IntPtr id_getActivity;
            IntPtr id_error_Ljava_lang_Object_;
            IntPtr id_success_Ljava_lang_Object_;

            public Android.App.Activity Activity {
                get {
                    // class_ref here is the instance field declared below, which in this nested
                    // class hides the outer static class_ref.
                    if (id_getActivity == IntPtr.Zero)
                        id_getActivity = JNIEnv.GetMethodID (class_ref, "getActivity", "()Landroid/app/Activity;");
                    // CallObjectMethod returns a local reference that GetObject then owns through
                    // TransferLocalRef.
                    IntPtr native_val = JNIEnv.CallObjectMethod (Handle, id_getActivity);
                    return global::Java.Lang.Object.GetObject<Android.App.Activity>(native_val, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Marshaller for Java calling getActivity on an object implemented in managed code;
            /// the Java this is mapped to its managed IMyCallbackInterface implementation.
            /// </summary>
            private static nint n_GetActivity(nint jnienv, nint native__this)
            {
                var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface.IMyCallbackInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.Activity);
            }

            /// <summary>
            /// Nullable cache for the getActivity delegate; static so the delegate stays rooted
            /// while Java may call it.
            /// </summary>
            static Delegate? cb_getActivity;

            static Delegate GetGetActivityHandler()
            {
                if (cb_getActivity == null)
                    cb_getActivity = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetActivity);

                return cb_getActivity;
            }

            /// <summary>
            /// Calls the Java error method on the wrapped object; p0 is passed by its handle, or as
            /// a null reference when p0 is null.
            /// </summary>
            public unsafe void Error (global::Java.Lang.Object p0)
            {
                if (id_error_Ljava_lang_Object_ == IntPtr.Zero)
                    id_error_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/Object;)V");
                // This invoker calls through JValue and JNIEnv.CallVoidMethod with a cached method
                // ID, not the _members lookup the outer class uses.
                JValue *__args   = stackalloc JValue [1];
                __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod (Handle, id_error_Ljava_lang_Object_, __args);
            }

            /// <summary>
            /// Java calls to error on a managed implementation arrive here; the argument is wrapped
            /// without ownership and passed through.
            /// </summary>
            private static void n_Error_Ljava_lang_Object_(nint jnienv, nint native__this, nint native_p0)
            {
                var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface.IMyCallbackInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Error(p0);
            }

            static Delegate? cb_error_Ljava_lang_Object_;

            /// <summary>
            /// Connector target for the error member; its name must match the handler named in the
            /// interface's Register attribute.
            /// </summary>
            static Delegate GetError_Ljava_lang_Object_Handler()
            {
                if (cb_error_Ljava_lang_Object_ == null)
                    cb_error_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_Error_Ljava_lang_Object_);
                return cb_error_Ljava_lang_Object_;
            }

            /// <summary>
            /// Same call pattern as Error for the Java success method, with its own cached method
            /// ID.
            /// </summary>
            public unsafe void Success (global::Java.Lang.Object p0)
            {
                if (id_success_Ljava_lang_Object_ == IntPtr.Zero)
                    id_success_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "success", "(Ljava/lang/Object;)V");
                JValue *__args   = stackalloc JValue [1];
                __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod (Handle, id_success_Ljava_lang_Object_, __args);
            }

            /// <summary>
            /// Java calls to success on a managed implementation arrive here, with the argument
            /// wrapped without ownership.
            /// </summary>
            private static void n_Success_Ljava_lang_Object_(nint jnienv, nint native__this, nint native_p0)
            {
                var __this = Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface.IMyCallbackInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Success(p0);
            }

            static Delegate? cb_success_Ljava_lang_Object_;

            static Delegate GetSuccess_Ljava_lang_Object_Handler()
            {
                if (cb_success_Ljava_lang_Object_ == null)
                    cb_success_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_Success_Ljava_lang_Object_);
                return cb_success_Ljava_lang_Object_;
            }

            /// <summary>
            /// Global reference to the runtime class of the wrapped object, created in the
            /// constructor and deleted in Dispose; every method ID in this invoker is looked up
            /// against it.
            /// </summary>
            nint class_ref;

            /// <summary>
            /// The interface's own Java class, taken from this invoker's _members; Validate checks
            /// instances against it, while class_ref holds the object's concrete class.
            /// </summary>
            static nint java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Resolves to the nested _members, which hides the outer class's field of the same
            /// name.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
			/// <summary>
			/// Returns the instance class_ref, so the value is zero after Dispose.
			/// </summary>
			protected override nint ThresholdClass {
				get {
					return class_ref;
				}
			}

            protected override Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

			/// <summary>
			/// Returns the managed view of a Java handle as IMyCallbackInterface through the
			/// runtime's peer lookup; transfer says whether the handle's reference is taken over.
			/// </summary>
			public static IMyCallbackInterface? GetObject (nint handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IMyCallbackInterface>(handle, transfer);
            }

            /// <summary>
            /// Called in the base constructor argument list, so it runs before the base constructor
            /// and a handle of the wrong type throws InvalidCastException before any peer is bound
            /// to it; the message names the object's Java class and the expected interface.
            /// </summary>
            static nint Validate (nint handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.quavivo.aar.JSWebviewInterface.MyCallbackInterface"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference and then zeroes it, so a second Dispose does not
            /// delete it twice; the base Dispose runs last and releases the object's own handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// After Validate has checked the handle, the body turns the local class reference from
            /// GetObjectClass into a global one, because a local reference would become invalid
            /// once this JNI frame ends.
            /// </summary>
            public IMyCallbackInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Peer members for the Java interface class, used by java_class_ref, JniPeerMembers
            /// and ThresholdType.
            /// </summary>
            static readonly JniPeerMembers _members =
                    new XAPeerMembers ("com/quavivo/aar/JSWebviewInterface$MyCallbackInterface", typeof (IMyCallbackInterfaceInvoker));
        }

        /// <summary>
        /// The third Register argument names the invoker type the runtime uses to wrap a Java
        /// object of this interface that has no managed peer.
        /// </summary>
        [Register ("com/quavivo/aar/JSWebviewInterface$MyCallbackInterface", "", "Com.Quavivo.Aar.JSWebviewInterface/IMyCallbackInterfaceInvoker")]
        public interface IMyCallbackInterface : IJavaObject, IDisposable, IJavaPeerable {
            Android.App.Activity Activity {
                // The connector string names the invoker type and the assembly
                // NORNENIAPluginsBindingDroidLibrary. The runtime resolves both by name, so renaming
                // the assembly or moving the invoker class needs this string changed too.
                [Register ("getActivity", "()Landroid/app/Activity;", "GetGetActivityHandler:Com.Quavivo.Aar.JSWebviewInterface/IMyCallbackInterfaceInvoker, NORNENIAPluginsBindingDroidLibrary")]
                get;
            }

            /// <summary>
            /// Same connector form as Activity: handler method name, then invoker type and
            /// assembly, all resolved by name at run time.
            /// </summary>
            [Register ("error", "(Ljava/lang/Object;)V", "GetError_Ljava_lang_Object_Handler:Com.Quavivo.Aar.JSWebviewInterface/IMyCallbackInterfaceInvoker, NORNENIAPluginsBindingDroidLibrary")]
            void Error (global::Java.Lang.Object p0);

            /// <summary>
            /// success uses the same connector form; the handler named here must exist on the
            /// invoker under exactly this name.
            /// </summary>
            [Register ("success", "(Ljava/lang/Object;)V", "GetSuccess_Ljava_lang_Object_Handler:Com.Quavivo.Aar.JSWebviewInterface/IMyCallbackInterfaceInvoker, NORNENIAPluginsBindingDroidLibrary")]
            void Success (global::Java.Lang.Object p0);
        }
    }
}
