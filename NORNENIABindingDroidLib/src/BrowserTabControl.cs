/*
 * Wraps a Java class so managed code can create it with a callback object and call its
 * openExternalLink method through JNI. The public constructor passes the callback's handle to the
 * Java constructor. OpenExternalLink turns the URL into a JNI string and invokes the Java method
 * virtually. Calls coming from Java into a managed override enter through n_OpenExternalLink,
 * whose delegate the getter named in the Register attribute builds once and caches. Every lookup,
 * invocation and class reference goes through the shared static _members table for this Java
 * class.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar
{
    [Register("com/quavivo/aar/BrowserTabControl", DoNotGenerateAcw = true)]
    public class BrowserTabControl : Java.Lang.Object
    {
        [Register("RC_OPEN_URL")]
        public const int RcOpenUrl = 101;

        /// <summary>
        /// One lookup table per Java class, shared by all instances; method IDs and the class
        /// reference resolve through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/quavivo/aar/BrowserTabControl", typeof(BrowserTabControl));

        /// <summary>
        /// Cached marshalling delegate for openExternalLink; it stays null until the handler getter
        /// first runs.
        /// </summary>
        static Delegate cb_openExternalLink_Landroid_app_Activity_Ljava_lang_String_;

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The runtime uses this to wrap an existing Java object, adopting javaReference according
        /// to transfer instead of creating a new instance.
        /// </summary>
        protected BrowserTabControl(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/quavivo/aar/JSWebviewInterface$MyCallbackInterface;)V", "")]
        public unsafe BrowserTabControl(JSWebviewInterface.IMyCallbackInterface callbackContext)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lcom/quavivo/aar/JSWebviewInterface$MyCallbackInterface;)V";

            // A non-zero handle means a Java peer already exists for this object, so no second
            // Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null callback becomes a null Java reference; any other callback must be a
                // Java.Lang.Object or the cast throws.
                args[0] = new JniArgumentValue(callbackContext == null ? IntPtr.Zero : ((Java.Lang.Object)callbackContext).Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                // This object takes ownership of the new local reference before
                // FinishCreateInstance runs the Java constructor with the same arguments.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps the callback reachable until the JNI calls return, so its Java peer stays
                // valid while its handle sits in args.
                GC.KeepAlive(callbackContext);
            }
        }

        static Delegate GetOpenExternalLink_Landroid_app_Activity_Ljava_lang_String_Handler()
        {
            // The delegate is built on the first request and reused on every later one.
            if (cb_openExternalLink_Landroid_app_Activity_Ljava_lang_String_ == null)
                cb_openExternalLink_Landroid_app_Activity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_OpenExternalLink_Landroid_app_Activity_Ljava_lang_String_));
            return cb_openExternalLink_Landroid_app_Activity_Ljava_lang_String_;
        }

        static void n_OpenExternalLink_Landroid_app_Activity_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_url)
        {
            // Maps the raw JNI handles back to managed objects without taking ownership, because
            // the Java caller still owns those references.
            var self = Java.Lang.Object.GetObject<BrowserTabControl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = Java.Lang.Object.GetObject<Android.App.Activity>(native_context, JniHandleOwnership.DoNotTransfer);
            var url = JNIEnv.GetString(native_url, JniHandleOwnership.DoNotTransfer);
            self.OpenExternalLink(context, url);
        }

        [Register("openExternalLink", "(Landroid/app/Activity;Ljava/lang/String;)V", "GetOpenExternalLink_Landroid_app_Activity_Ljava_lang_String_Handler")]
        public virtual unsafe void OpenExternalLink(Android.App.Activity context, string url)
        {
            const string methodId = "openExternalLink.(Landroid/app/Activity;Ljava/lang/String;)V";

            // The Java string is a local reference, and the finally block releases it so repeated
            // calls do not fill the local reference table.
            IntPtr nativeUrl = JNIEnv.NewString(url);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(nativeUrl);
                // A virtual call, so an override in a Java subclass of this class is the one that
                // runs.
                _members.InstanceMethods.InvokeVirtualVoidMethod(methodId, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeUrl);
                GC.KeepAlive(context);
            }
        }
    }
}
