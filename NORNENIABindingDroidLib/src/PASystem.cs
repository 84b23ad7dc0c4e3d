/*
 * Exposes a Java class from an Android library to .NET through JNI, so managed code can call its
 * static helpers (JSON building and lookup, toolbar title views, dialing, logging, keyboard
 * soft-input mode, action bar checks, URI query parsing) and its instance checks on URL lists,
 * keyboard mode and a worker thread handler. Every member goes through one static JniPeerMembers
 * table, which resolves the Java class and finds each method by a "name.signature" key. A typical
 * call turns .NET strings and lists into JNI local references, fills a stackalloc'd argument
 * array, invokes Java, wraps the returned reference, and frees the locals in a finally block. Each
 * virtual instance member also has a cached delegate and a static n_ entry point, so Java calls
 * can reach a managed subclass's override.
 */
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Android.Widget;
using Com.Quavivo.Aar;
using Java.Interop;
using Java.Lang;
using Org.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using Activity = Android.App.Activity;

namespace Com.Quavivo.Aar
{
    /// <summary>
    /// DoNotGenerateAcw stops the build from emitting a Java wrapper class, because
    /// com/quavivo/aar/PASystem already exists in the bound library. The JNI name must match that
    /// class exactly, or every lookup through _members fails at run time.
    /// </summary>
    [Register("com/quavivo/aar/PASystem", DoNotGenerateAcw = true)]
    public class PASystem : global::Java.Lang.Object
    {
        
        // Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']"
        [Register("QUAVIVO_DEEPLINK_TOKEN")]
        public const string QuavivoDeeplinkToken = "dlink";
        /// <summary>
        /// Both constants mirror the Java fields named in their Register attributes. As C# const
        /// values they are copied into each calling assembly when it is built, so a changed value
        /// in the Java library does not reach callers, and a change here only reaches callers once
        /// they are rebuilt.
        /// </summary>
        [Register("TOOL_BAR_TITLE_ID")]
        public const int ToolBarTitleId = 600;

        /// <summary>
        /// Returns the raw JNI class handle that _members resolved for the bound Java type. The new
        /// modifier hides the inherited member of the same name, so code that reads class_ref
        /// through this type gets this class rather than java/lang/Object.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // The base class resolves its members through this property. That points
            // Java.Lang.Object plumbing at com/quavivo/aar/PASystem instead of java/lang/Object.
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime where dispatch changes. When the
        /// instance's managed type is exactly PASystem, instance calls go to Java virtually. For a
        /// managed subclass, calls made through these wrappers go non-virtually to this Java class,
        /// so an override that calls its base method reaches the Java code instead of looping back
        /// into itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // The managed type stored here is the typeof(PASystem) passed to XAPeerMembers below,
            // which keeps both threshold values pointing at the same class.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists, such as one
        /// passed into an n_ callback below. transfer tells the wrapper whether it takes over the
        /// given reference. GetObject&lt;PASystem&gt; needs this constructor to build a peer, so it
        /// has to stay.
        /// </summary>
        protected PASystem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Built once, during type initialization, before any member here can run. It names the
        /// Java class and the managed type, resolves the class, and caches method and constructor
        /// IDs under the "name.signature" strings used in every call below. The Threshold
        /// properties and class_ref also read it.
        /// </summary>
        static readonly JniPeerMembers _members =            new XAPeerMembers ("com/quavivo/aar/PASystem", typeof (PASystem));
        
        /// <summary>
        /// Constructing a PASystem from C# creates a new Java instance through its no-argument
        /// constructor. The base call passes a zero handle, so the wrapper starts with no Java
        /// object.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe PASystem () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means this managed peer is being attached to a Java object that
            // was created first, as when construction starts on the Java side. In that case
            // creating a second Java instance has to be skipped.
            if (Handle != IntPtr.Zero)
                return;
            // Passing the runtime type lets creation target a managed subclass's Java type when
            // this is a subclass, instead of the base class. The cast to object makes the call
            // select System.Object.GetType.
            JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            // SetHandle runs between the start and finish steps, so the managed peer is bound to
            // the new Java object before creation completes. TransferLocalRef hands the returned
            // reference to the wrapper, which keeps its own reference and releases the local one,
            // so no DeleteLocalRef is needed here.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Follows the same two-step creation as the default constructor, but through the Java
        /// constructor that takes one boolean. startThread is passed through unchanged.
        /// </summary>
        [Register (".ctor", "(Z)V", "")]
        public unsafe PASystem (bool startThread) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;
            // One stack slot matches the single Z in "(Z)V". The slot count and order must match
            // the signature, or the Java constructor reads the wrong values.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (startThread);
            JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", ((object) this).GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
        }

        static Delegate cb_getAppKeyboardSoftInputMode;
#pragma warning disable 0169
        static Delegate GetGetAppKeyboardSoftInputModeHandler ()
        {
            // The first call wraps n_GetAppKeyboardSoftInputMode with
            // JNINativeWrapper.CreateDelegate, which adds exception marshaling so a managed
            // exception is raised in Java rather than unwinding through Java frames. Later calls
            // return the same delegate, which stays rooted in the static field for as long as Java
            // may call it. _JniMarshal_PP_I fixes the native shape: environment and this pointers
            // in, an int out.
            if (cb_getAppKeyboardSoftInputMode == null)
                cb_getAppKeyboardSoftInputMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAppKeyboardSoftInputMode);
            return cb_getAppKeyboardSoftInputMode;
        }

        /// <summary>
        /// Java enters .NET here. GetObject with DoNotTransfer finds or creates the managed peer
        /// without taking the this reference, which the Java caller still owns. The null-forgiving
        /// operator relies on that reference never being zero. Reading the virtual property then
        /// runs any managed override.
        /// </summary>
        static int n_GetAppKeyboardSoftInputMode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.AppKeyboardSoftInputMode;
        }
#pragma warning restore 0169

        /// <summary>
        /// Each read makes a JNI call; nothing is cached on the managed side. A managed subclass
        /// can override this property, and Java reads of getAppKeyboardSoftInputMode then reach the
        /// override through the connector above.
        /// </summary>
        public virtual unsafe int AppKeyboardSoftInputMode {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='getAppKeyboardSoftInputMode' and count(parameter)=0]"
            [Register ("getAppKeyboardSoftInputMode", "()I", "GetGetAppKeyboardSoftInputModeHandler")]
            get {
				// __id is the lookup key into _members: the Java method name, a dot, then the JNI
				// signature. A mistake in either part fails at run time with a missing-method
				// error, not at build time.
				const string __id = "getAppKeyboardSoftInputMode.()I";
				// The argument pointer is null because the Java getter takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
				return __rm;
			}
        }

        /// <summary>
        /// Each read calls the Java static method again, so the value reflects Java-side state at
        /// that moment. The empty connector string in Register means static members have no
        /// override path from .NET.
        /// </summary>
        public static unsafe bool IsDebugMode {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='isDebugMode' and count(parameter)=0]"
            [Register ("isDebugMode", "()Z", "")]
            get {
                const string __id = "isDebugMode.()Z";
                var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
                return __rm;
            }

        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='addKeyValueInfo' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object']]"
        [Register ("addKeyValueInfo", "(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/Object;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject? AddKeyValueInfo (global::Org.Json.JSONObject? jsonObj, string? key, global::Java.Lang.Object? value)
        {
            // NewString creates a Java string local reference for key. The finally block frees it
            // even when the Java call throws. Local references are a limited per-thread resource,
            // so leaking one on every call in a loop would eventually exhaust them.
            IntPtr native_key = JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // jsonObj and value go across as the handles of their existing wrappers, with no
                // conversion. value is typed as java.lang.Object, so a number has to be passed as
                // a Java wrapper such as Java.Lang.Integer.
                __args [0] = new JniArgumentValue (jsonObj);
                __args [1] = new JniArgumentValue (native_key);
                __args [2] = new JniArgumentValue (value);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("addKeyValueInfo.(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/Object;)Lorg/json/JSONObject;", __args);
                // GetObject with TransferLocalRef returns the already registered wrapper for that
                // Java object if there is one, or else a new wrapper. It also takes over the
                // returned local reference so the reference is not leaked, and a zero handle
                // yields null. Whether the result is the same Java object as jsonObj is up to the
                // Java method.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_key);
                // GC.KeepAlive keeps both wrappers reachable until the call has returned. Without
                // it, the collector could finalize a wrapper whose handle is still in __args and
                // release its Java reference while Java is using it.
                GC.KeepAlive (jsonObj);
                GC.KeepAlive (value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='addKeyValueInfo' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [Register ("addKeyValueInfo", "(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject? AddKeyValueInfo (global::Org.Json.JSONObject? jsonObj, string? key, string? value)
        {
            // A string argument selects this overload, which calls the Java method whose third
            // parameter is String. A null literal for value is ambiguous between the two
            // overloads, because string and Java.Lang.Object are unrelated types, so the null has
            // to be cast. Both strings become local references, and both are freed in finally.
            IntPtr native_key = JNIEnv.NewString (key);
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (jsonObj);
                __args [1] = new JniArgumentValue (native_key);
                __args [2] = new JniArgumentValue (native_value);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("addKeyValueInfo.(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;", __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_key);
                JNIEnv.DeleteLocalRef (native_value);
                // Only jsonObj needs GC.KeepAlive: key and value have no managed wrapper, and
                // their local references are deleted directly above.
                GC.KeepAlive (jsonObj);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='createToolbarTitle' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Boolean']]"
        [Register ("createToolbarTitle", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/Boolean;)Landroid/widget/TextView;", "")]
        public static unsafe global::Android.Widget.TextView? CreateToolbarTitle (global::Android.App.Activity? context, string? title, global::Java.Lang.Boolean? darkTheme)
        {
            // darkTheme is a boxed Java.Lang.Boolean, not a bool, so callers wrap a value (for
            // example new Java.Lang.Boolean(true)) and may pass null. How a null flag is treated
            // is not set on this side.
            IntPtr native_title = JNIEnv.NewString (title);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (context);
                __args [1] = new JniArgumentValue (native_title);
                __args [2] = new JniArgumentValue (darkTheme);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("createToolbarTitle.(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/Boolean;)Landroid/widget/TextView;", __args);
                return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_title);
                // KeepAlive covers context and darkTheme, the two wrappers whose handles sit in
                // __args. title has no wrapper; its local reference is freed directly above.
                GC.KeepAlive (context);
                GC.KeepAlive (darkTheme);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='createToolbarWithTitleView' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String']]"
        [Register ("createToolbarWithTitleView", "(Landroid/app/Activity;Ljava/lang/String;)Landroid/widget/TextView;", "")]
        public static unsafe global::Android.Widget.TextView? CreateToolbarWithTitleView (global::Android.App.Activity? context, string? title)
        {
            // Uses the same marshaling as CreateToolbarTitle, with two arguments and no theme
            // flag. The result is again wrapped as a TextView, or null when Java returns none.
            IntPtr native_title = JNIEnv.NewString (title);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (context);
                __args [1] = new JniArgumentValue (native_title);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("createToolbarWithTitleView.(Landroid/app/Activity;Ljava/lang/String;)Landroid/widget/TextView;", __args);
                return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_title);
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='dialCall' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.app.Activity']]"
        [Register ("dialCall", "(Ljava/lang/String;Landroid/app/Activity;)V", "")]
        public static unsafe void DialCall (string? toCall, global::Android.App.Activity? context)
        {
            // The phone string comes first and the Activity second, the reverse of the toolbar
            // helpers. __args must follow the Java signature's order, which is (String, Activity).
            IntPtr native_toCall = JNIEnv.NewString (toCall);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_toCall);
                __args [1] = new JniArgumentValue (context);
                // There is no result to wrap. A Java exception comes back as a managed exception,
                // and the finally block still frees the string and keeps context alive until then.
                _members.StaticMethods.InvokeVoidMethod ("dialCall.(Ljava/lang/String;Landroid/app/Activity;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_toCall);
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='enableKeyboardSoftInputMode' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("enableKeyboardSoftInputMode", "(Landroid/app/Activity;)V", "")]
        public static unsafe void EnableKeyboardSoftInputMode (global::Android.App.Activity? context)
        {
            // No string is created, so the try block exists only so that GC.KeepAlive on context
            // runs after the call.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (context);
                _members.StaticMethods.InvokeVoidMethod ("enableKeyboardSoftInputMode.(Landroid/app/Activity;)V", __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='formatAPIErrorMessage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("formatAPIErrorMessage", "(Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject? FormatAPIErrorMessage (string? errorCode, string? message)
        {
            // Both arguments are plain strings, so the finally block only frees the two local
            // references; no wrapper is passed in that would need GC.KeepAlive.
            IntPtr native_errorCode = JNIEnv.NewString (errorCode);
            IntPtr native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_errorCode);
                __args [1] = new JniArgumentValue (native_message);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("formatAPIErrorMessage.(Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;", __args);
                // A zero handle from Java yields null here, so callers check the result before
                // use.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_errorCode);
                JNIEnv.DeleteLocalRef (native_message);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='formatPluginResultResponse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("formatPluginResultResponse", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string? FormatPluginResultResponse (string? result)
        {
            // A string goes in and a string comes out; both ends cross JNI as local references and
            // both are released inside this method.
            IntPtr native_result = JNIEnv.NewString (result);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_result);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("formatPluginResultResponse.(Ljava/lang/String;)Ljava/lang/String;", __args);
                // JNIEnv.GetString with TransferLocalRef copies the Java characters into a .NET
                // string and frees the returned local reference, so no wrapper outlives the call.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_result);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='getActionBarHeight' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("getActionBarHeight", "(Landroid/app/Activity;)I", "")]
        public static unsafe int GetActionBarHeight (global::Android.App.Activity? currentActivity)
        {
            // The int comes back by value with no reference to free; the finally block only keeps
            // the Activity wrapper alive.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (currentActivity);
                var __rm = _members.StaticMethods.InvokeInt32Method ("getActionBarHeight.(Landroid/app/Activity;)I", __args);
                return __rm;
            } finally {
                GC.KeepAlive (currentActivity);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='getActivityFromWebview' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
        [Register ("getActivityFromWebview", "(Landroid/webkit/WebView;)Landroid/app/Activity;", "")]
        public static unsafe global::Android.App.Activity? GetActivityFromWebview (global::Android.Webkit.WebView? quavivoWebview)
        {
            // If the runtime already has a managed peer for the returned Java object, GetObject
            // returns that same instance. A managed Activity subclass therefore comes back as
            // itself, typed as Activity.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (quavivoWebview);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getActivityFromWebview.(Landroid/webkit/WebView;)Landroid/app/Activity;", __args);
                return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (quavivoWebview);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='getErrorMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getErrorMessage", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject? GetErrorMessage (string? message)
        {
            // One string goes in and a JSONObject wrapper comes out, using the same marshaling as
            // FormatAPIErrorMessage.
            IntPtr native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getErrorMessage.(Ljava/lang/String;)Lorg/json/JSONObject;", __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_message);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='getJsonObjectFromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getJsonObjectFromString", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject? GetJsonObjectFromString (string? jsonStr)
        {
            // IsValidJson below takes the same kind of string and returns only a bool, so it can
            // be called first when the input may not be JSON.
            IntPtr native_jsonStr = JNIEnv.NewString (jsonStr);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_jsonStr);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getJsonObjectFromString.(Ljava/lang/String;)Lorg/json/JSONObject;", __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_jsonStr);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='getNativeAppUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getNativeAppUrl", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string? GetNativeAppUrl (string? baseURL)
        {
            // The managed string goes out as a local reference that is freed in finally, and the
            // Java string result is copied back by GetString.
            IntPtr native_baseURL = JNIEnv.NewString (baseURL);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_baseURL);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getNativeAppUrl.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_baseURL);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='getStringFromJSONObject' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
        [Register ("getStringFromJSONObject", "(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string? GetStringFromJSONObject (global::Org.Json.JSONObject? jsonObj, string? key)
        {
            // key goes out as a local reference; jsonObj is passed by handle and kept alive until
            // the call returns. The Java string result is copied into a .NET string.
            IntPtr native_key = JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (jsonObj);
                __args [1] = new JniArgumentValue (native_key);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getStringFromJSONObject.(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_key);
                GC.KeepAlive (jsonObj);
            }
        }

        /// <summary>
        /// Uses the same lazy connector pattern as AppKeyboardSoftInputMode. The _JniMarshal_PPL_L
        /// shape is environment, this and one reference in, one reference out.
        /// </summary>
        static Delegate cb_hasQuavivoUrlIgnoreParam_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetHasQuavivoUrlIgnoreParam_Ljava_lang_String_Handler ()
        {
            if (cb_hasQuavivoUrlIgnoreParam_Ljava_lang_String_ == null)
                cb_hasQuavivoUrlIgnoreParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HasQuavivoUrlIgnoreParam_Ljava_lang_String_);
            return cb_hasQuavivoUrlIgnoreParam_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming jstring is read with DoNotTransfer because the Java caller owns that
        /// reference. ToLocalJniHandle makes a new local reference for Java to receive, and it
        /// returns zero when the override returns null.
        /// </summary>
        static IntPtr n_HasQuavivoUrlIgnoreParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.HasQuavivoUrlIgnoreParam (url));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='hasQuavivoUrlIgnoreParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("hasQuavivoUrlIgnoreParam", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetHasQuavivoUrlIgnoreParam_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Lang.Boolean? HasQuavivoUrlIgnoreParam (string? url)
        {
            // Calls from .NET go to Java, and Java calls on a managed subclass come back through
            // the connector to the override. Callers read the boxed result with BooleanValue()
            // after checking it for null.
            IntPtr native_url = JNIEnv.NewString (url);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_url);
                const string __id = "hasQuavivoUrlIgnoreParam.(Ljava/lang/String;)Ljava/lang/Boolean;";
                // InvokeVirtualObjectMethod uses the threshold rule: virtual dispatch when the
                // instance is exactly PASystem, and non-virtual dispatch to this Java class for a
                // managed subclass.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_url);
            }
        }

        /// <summary>
        /// Connector for the segment-ignoring URL check; it has the same PPL_L shape and caching as
        /// the one above.
        /// </summary>
        static Delegate cb_hasQuavivoUrlIgnoreSegments_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetHasQuavivoUrlIgnoreSegments_Ljava_lang_String_Handler ()
        {
            if (cb_hasQuavivoUrlIgnoreSegments_Ljava_lang_String_ == null)
                cb_hasQuavivoUrlIgnoreSegments_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HasQuavivoUrlIgnoreSegments_Ljava_lang_String_);
            return cb_hasQuavivoUrlIgnoreSegments_Ljava_lang_String_;
        }

        /// <summary>
        /// Takes the same steps as the ignore-param entry point: borrow the peer and the string
        /// without owning them, call the virtual method, and return a fresh local reference.
        /// </summary>
        static IntPtr n_HasQuavivoUrlIgnoreSegments_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.HasQuavivoUrlIgnoreSegments (url));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='hasQuavivoUrlIgnoreSegments' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("hasQuavivoUrlIgnoreSegments", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetHasQuavivoUrlIgnoreSegments_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Lang.Boolean? HasQuavivoUrlIgnoreSegments (string? url)
        {
            IntPtr native_url = JNIEnv.NewString (url);
            try {
                // As with HasQuavivoUrlIgnoreParam, the result may be null as well as true or
                // false.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_url);
                const string __id = "hasQuavivoUrlIgnoreSegments.(Ljava/lang/String;)Ljava/lang/Boolean;";
                // This method has its own __id, so overriding the ignore-param check in a subclass
                // does not change which Java method this one calls.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_url);
            }
        }

        /// <summary>
        /// Connector for InNavigationActionList, created on first request and then reused.
        /// </summary>
        static Delegate cb_inNavigationActionList_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetInNavigationActionList_Ljava_lang_String_Handler ()
        {
            if (cb_inNavigationActionList_Ljava_lang_String_ == null)
                cb_inNavigationActionList_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InNavigationActionList_Ljava_lang_String_);
            return cb_inNavigationActionList_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string argument without taking its reference, runs the managed
        /// override, and returns its Boolean as a new local reference, or zero when it is null.
        /// </summary>
        static IntPtr n_InNavigationActionList_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_navigationActionUrl)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? navigationActionUrl = JNIEnv.GetString (native_navigationActionUrl, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InNavigationActionList (navigationActionUrl));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='inNavigationActionList' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("inNavigationActionList", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetInNavigationActionList_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Lang.Boolean? InNavigationActionList (string? navigationActionUrl)
        {
            // A null result is possible besides true and false, so callers check before calling
            // BooleanValue().
            IntPtr native_navigationActionUrl = JNIEnv.NewString (navigationActionUrl);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_navigationActionUrl);
                const string __id = "inNavigationActionList.(Ljava/lang/String;)Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_navigationActionUrl);
            }
        }

        /// <summary>
        /// inNavigationActionList_ORG is a separate Java method with its own name and connector.
        /// Overriding InNavigationActionList does not affect Java calls to this one, and overriding
        /// this one does not affect the other.
        /// </summary>
        static Delegate cb_inNavigationActionList_ORG_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetInNavigationActionList_ORG_Ljava_lang_String_Handler ()
        {
            if (cb_inNavigationActionList_ORG_Ljava_lang_String_ == null)
                cb_inNavigationActionList_ORG_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InNavigationActionList_ORG_Ljava_lang_String_);
            return cb_inNavigationActionList_ORG_Ljava_lang_String_;
        }

        /// <summary>
        /// Follows the same borrow, call and return steps as the other Boolean entry points.
        /// </summary>
        static IntPtr n_InNavigationActionList_ORG_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_navigationActionUrl)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? navigationActionUrl = JNIEnv.GetString (native_navigationActionUrl, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InNavigationActionList_ORG (navigationActionUrl));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='inNavigationActionList_ORG' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("inNavigationActionList_ORG", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetInNavigationActionList_ORG_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Lang.Boolean? InNavigationActionList_ORG (string? navigationActionUrl)
        {
            // It has the same string-in, Boolean-out marshaling as InNavigationActionList, but the
            // __id targets the _ORG method.
            IntPtr native_navigationActionUrl = JNIEnv.NewString (navigationActionUrl);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_navigationActionUrl);
                const string __id = "inNavigationActionList_ORG.(Ljava/lang/String;)Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_navigationActionUrl);
            }
        }

        /// <summary>
        /// Connector for InOutAppUrlsList, cached after the first request.
        /// </summary>
        static Delegate cb_inOutAppUrlsList_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetInOutAppUrlsList_Ljava_lang_String_Handler ()
        {
            if (cb_inOutAppUrlsList_Ljava_lang_String_ == null)
                cb_inOutAppUrlsList_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InOutAppUrlsList_Ljava_lang_String_);
            return cb_inOutAppUrlsList_Ljava_lang_String_;
        }

        /// <summary>
        /// The parameter name OutAppUrl is kept as in the Java signature. The string is borrowed
        /// with DoNotTransfer, and the result goes back as a new local reference.
        /// </summary>
        static IntPtr n_InOutAppUrlsList_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_OutAppUrl)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? OutAppUrl = JNIEnv.GetString (native_OutAppUrl, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InOutAppUrlsList (OutAppUrl));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='inOutAppUrlsList' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("inOutAppUrlsList", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetInOutAppUrlsList_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Lang.Boolean? InOutAppUrlsList (string? OutAppUrl)
        {
            // Callers check the boxed Boolean for null before reading it.
            IntPtr native_OutAppUrl = JNIEnv.NewString (OutAppUrl);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_OutAppUrl);
                const string __id = "inOutAppUrlsList.(Ljava/lang/String;)Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_OutAppUrl);
            }
        }

        /// <summary>
        /// Connector for InRedirectAuthUrlsList, with the same PPL_L shape as the other URL checks.
        /// </summary>
        static Delegate cb_inRedirectAuthUrlsList_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetInRedirectAuthUrlsList_Ljava_lang_String_Handler ()
        {
            if (cb_inRedirectAuthUrlsList_Ljava_lang_String_ == null)
                cb_inRedirectAuthUrlsList_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InRedirectAuthUrlsList_Ljava_lang_String_);
            return cb_inRedirectAuthUrlsList_Ljava_lang_String_;
        }

        /// <summary>
        /// Java keeps ownership of authUrl's reference; only the returned handle is new.
        /// </summary>
        static IntPtr n_InRedirectAuthUrlsList_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_authUrl)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? authUrl = JNIEnv.GetString (native_authUrl, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InRedirectAuthUrlsList (authUrl));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='inRedirectAuthUrlsList' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("inRedirectAuthUrlsList", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetInRedirectAuthUrlsList_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Lang.Boolean? InRedirectAuthUrlsList (string? authUrl)
        {
            // The string local reference is freed in finally whether the Java call returns or
            // throws.
            IntPtr native_authUrl = JNIEnv.NewString (authUrl);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_authUrl);
                const string __id = "inRedirectAuthUrlsList.(Ljava/lang/String;)Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_authUrl);
            }
        }

        /// <summary>
        /// _JniMarshal_PP_V means environment and this pointers in, nothing out.
        /// </summary>
        static Delegate cb_initializeWorkerThreadRQ;
#pragma warning disable 0169
        static Delegate GetInitializeWorkerThreadRQHandler ()
        {
            if (cb_initializeWorkerThreadRQ == null)
                cb_initializeWorkerThreadRQ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitializeWorkerThreadRQ);
            return cb_initializeWorkerThreadRQ;
        }

        /// <summary>
        /// There is no argument or result to convert; the entry point only finds the peer and calls
        /// the virtual method.
        /// </summary>
        static void n_InitializeWorkerThreadRQ (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.InitializeWorkerThreadRQ ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='initializeWorkerThreadRQ' and count(parameter)=0]"
        [Register ("initializeWorkerThreadRQ", "()V", "GetInitializeWorkerThreadRQHandler")]
        public virtual unsafe void InitializeWorkerThreadRQ ()
        {
            // The argument pointer is null because the Java method takes no parameters; any work
            // it starts is done on the Java side.
            const string __id = "initializeWorkerThreadRQ.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='isValidJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("isValidJson", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool IsValidJson (string? message)
        {
            // Only a bool comes back, so the single string local reference is the only cleanup.
            IntPtr native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("isValidJson.(Ljava/lang/String;)Z", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_message);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='paActionBarShown' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("paActionBarShown", "(Landroid/app/Activity;)Z", "")]
        public static unsafe bool PaActionBarShown (global::Android.App.Activity? currentActivity)
        {
            // The bool result needs no wrapping; GC.KeepAlive covers the Activity until the call
            // returns.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (currentActivity);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("paActionBarShown.(Landroid/app/Activity;)Z", __args);
                return __rm;
            } finally {
                GC.KeepAlive (currentActivity);
            }
        }

        /// <summary>
        /// The connector for the list method uses PPL_L because the ArrayList crosses JNI as an
        /// object reference in each direction.
        /// </summary>
        static Delegate cb_paConvertListToLowercase_Ljava_util_ArrayList_;
#pragma warning disable 0169
        static Delegate GetPaConvertListToLowercase_Ljava_util_ArrayList_Handler ()
        {
            if (cb_paConvertListToLowercase_Ljava_util_ArrayList_ == null)
                cb_paConvertListToLowercase_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PaConvertListToLowercase_Ljava_util_ArrayList_);
            return cb_paConvertListToLowercase_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// JavaList&lt;string&gt;.FromJniHandle with DoNotTransfer wraps the incoming Java list
        /// without taking its reference. The null-forgiving operator relies on Java passing a
        /// non-null list. The returned managed list goes back through
        /// JavaList&lt;string&gt;.ToLocalJniHandle as a new local reference.
        /// </summary>
        static IntPtr n_PaConvertListToLowercase_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_list)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IList<string>? list = JavaList<string>.FromJniHandle (native_list, JniHandleOwnership.DoNotTransfer)!;
            IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.PaConvertListToLowercase (list));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='paConvertListToLowercase' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
        [Register ("paConvertListToLowercase", "(Ljava/util/ArrayList;)Ljava/util/ArrayList;", "GetPaConvertListToLowercase_Ljava_util_ArrayList_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<string>? PaConvertListToLowercase (global::System.Collections.Generic.IList<string>? list)
        {
            // JavaList<string>.ToLocalJniHandle gives a local reference to a Java list for the
            // managed list, and that reference is freed in finally. The Java signature expects a
            // java.util.ArrayList.
            IntPtr native_list = JavaList<string>.ToLocalJniHandle (list);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_list);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("paConvertListToLowercase.(Ljava/util/ArrayList;)Ljava/util/ArrayList;", this, __args);
                // The result is wrapped from its own handle with TransferLocalRef, so callers use
                // the return value; it need not be the list that was passed in.
                return JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_list);
                GC.KeepAlive (list);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='paGetJSONObject' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
        [Register ("paGetJSONObject", "(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject? PaGetJSONObject (global::Org.Json.JSONObject? jsonObj, string? key)
        {
            // jsonObj goes by handle and key as a local reference. The returned JSONObject is
            // wrapped, or null when Java returns none.
            IntPtr native_key = JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (jsonObj);
                __args [1] = new JniArgumentValue (native_key);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("paGetJSONObject.(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_key);
                GC.KeepAlive (jsonObj);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='paLog' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("paLog", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void PaLog (string? tag, string? message)
        {
            // Both tag and message become local references, and both are deleted in finally;
            // nothing is returned.
            IntPtr native_tag = JNIEnv.NewString (tag);
            IntPtr native_message = JNIEnv.NewString (message);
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

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='parseUriQueryParams' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
        [Register ("parseUriQueryParams", "(Landroid/net/Uri;)Ljava/util/HashMap;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<string, string>? ParseUriQueryParams (global::Android.Net.Uri? linkUri)
        {
            // The Uri wrapper is passed by handle and kept alive until the call returns.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (linkUri);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("parseUriQueryParams.(Landroid/net/Uri;)Ljava/util/HashMap;", __args);
                // JavaDictionary<string, string> wraps the returned java.util.HashMap, and the
                // local reference passes to the wrapper. Lookups and enumeration go through JNI to
                // the Java map.
                return JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (linkUri);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='removeValueForKey' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
        [Register ("removeValueForKey", "(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject? RemoveValueForKey (global::Org.Json.JSONObject? jsonObj, string? key)
        {
            // The same marshaling as PaGetJSONObject; whether the result is jsonObj itself or
            // another object is decided by the Java method.
            IntPtr native_key = JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (jsonObj);
                __args [1] = new JniArgumentValue (native_key);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("removeValueForKey.(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_key);
                GC.KeepAlive (jsonObj);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='reset2AppKeyboardSoftInputMode' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("reset2AppKeyboardSoftInputMode", "(Landroid/app/Activity;)V", "")]
        public static unsafe void Reset2AppKeyboardSoftInputMode (global::Android.App.Activity? context)
        {
            // The only argument is the Activity, so the finally block does nothing but keep it
            // alive.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (context);
                _members.StaticMethods.InvokeVoidMethod ("reset2AppKeyboardSoftInputMode.(Landroid/app/Activity;)V", __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// _JniMarshal_PPI_V means environment, this and one int in, nothing out.
        /// </summary>
        static Delegate cb_saveAppKeyboardSoftInputMode_I;
#pragma warning disable 0169
        static Delegate GetSaveAppKeyboardSoftInputMode_IHandler ()
        {
            if (cb_saveAppKeyboardSoftInputMode_I == null)
                cb_saveAppKeyboardSoftInputMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SaveAppKeyboardSoftInputMode_I);
            return cb_saveAppKeyboardSoftInputMode_I;
        }

        /// <summary>
        /// The int arrives by value, so unlike the string entry points there is nothing to convert
        /// or release.
        /// </summary>
        static void n_SaveAppKeyboardSoftInputMode_I (IntPtr jnienv, IntPtr native__this, int inputMode)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SaveAppKeyboardSoftInputMode (inputMode);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='saveAppKeyboardSoftInputMode' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("saveAppKeyboardSoftInputMode", "(I)V", "GetSaveAppKeyboardSoftInputMode_IHandler")]
        public virtual unsafe void SaveAppKeyboardSoftInputMode (int inputMode)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (inputMode);
            const string __id = "saveAppKeyboardSoftInputMode.(I)V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Connector for ThreadHandlerRQ, with the no-argument, reference-out PP_L shape.
        /// </summary>
        static Delegate cb_threadHandlerRQ;
#pragma warning disable 0169
        static Delegate GetThreadHandlerRQHandler ()
        {
            if (cb_threadHandlerRQ == null)
                cb_threadHandlerRQ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ThreadHandlerRQ);
            return cb_threadHandlerRQ;
        }

        /// <summary>
        /// The Handler returned by the managed override goes back to Java as a new local reference,
        /// or zero when it is null.
        /// </summary>
        static IntPtr n_ThreadHandlerRQ (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.ThreadHandlerRQ ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='threadHandlerRQ' and count(parameter)=0]"
        [Register ("threadHandlerRQ", "()Landroid/os/Handler;", "GetThreadHandlerRQHandler")]
        public virtual unsafe global::Android.OS.Handler? ThreadHandlerRQ ()
        {
            // The returned android.os.Handler is wrapped from its local reference; a zero handle
            // yields null.
            const string __id = "threadHandlerRQ.()Landroid/os/Handler;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
