/*
 * Exposes a Java contacts class to managed code as a peer object and lets managed subclasses
 * override its Java methods. Each wrapper method packs its arguments into a stack buffer of JNI
 * values. It then invokes the Java method by name and signature through the shared _members table,
 * so Java's virtual dispatch picks the implementation. For each virtual method, a cached delegate
 * returned by the handler named in its Register attribute routes Java calls back through an n_
 * method. That method rebuilds managed arguments and calls the managed virtual, where an override
 * can take over. Static and instance fields are read and written through the same table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Database;
using Android.Provider;
using Android.OS;
using Android.Util;
using Android.Runtime;
using Java.IO;
using Java.Interop;
using Android.Graphics;
using Android;
using Android.App;
using Org.Json;
using Com.Quavivo.Aar;
using File = System.IO.File;


namespace Com.Quavivo.Aar.Contacts
{
    [Register("com/quavivo/aar/Contacts/ContactManager", DoNotGenerateAcw = true)]
    public class ContactManager : Java.Lang.Object
    {
        /// <summary>
        /// One table for the class, holding the Java class reference and the looked-up field and
        /// method ids; every accessor below finds its member through it by a "name.signature"
        /// string.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/quavivo/aar/Contacts/ContactManager", typeof(ContactManager));

        // action list
        [Register("READ")]
        public const string Read  = "android.permission.READ_CONTACTS";
        /// <summary>
        /// Register names the Java constant each C# constant mirrors; being const, the value is
        /// inlined into callers at compile time and never read from Java at run time.
        /// </summary>
        [Register("WRITE")]
        public const string Write = "android.permission.WRITE_CONTACTS";

        /// <summary>
        /// Backed by a static String[] field on the Java class rather than managed storage, so
        /// every get reads the field afresh and reflects the Java value at that moment.
        /// </summary>
        [Register("permissions")]
        public static IList<string> Permissions
        {
            get
            {
                var reference = _members.StaticFields.GetObjectValue("permissions.[Ljava/lang/String;");
                // The wrapper takes ownership of the local reference the field read returned, so
                // that reference is released with it instead of piling up in the local reference
                // table.
                return Android.Runtime.JavaArray<string>.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // A temporary local Java array carries the list into the field; once set, the
                // field holds its own reference to the array, so the local one is deleted in
                // finally even if SetValue throws.
                IntPtr valueHandle = Android.Runtime.JavaArray<string>.ToLocalJniHandle(value);
                try
                {
                    _members.StaticFields.SetValue("permissions.[Ljava/lang/String;", new JniObjectReference(valueHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(valueHandle);
                }
            }
        }

        // Error constant
        [Register("UNKNOWN_ERROR")]
        public const int UnknownError = 0;
        /// <summary>
        /// The error codes are not contiguous: UnknownError through OperationCancelledError run 0
        /// to 6, then PermissionDeniedError jumps to 20.
        /// </summary>
        [Register("INVALID_ARGUMENT_ERROR")]
        public const int InvalidArgumentError = 1;
        [Register("TIMEOUT_ERROR")]
        public const int TimeoutError = 2;
        [Register("PENDING_OPERATION_ERROR")]
        public const int PendingOperationError = 3;
        [Register("IO_ERROR")]
        public const int IoError = 4;
        [Register("NOT_SUPPORTED_ERROR")]
        public const int NotSupportedError = 5;
        [Register("OPERATION_CANCELLED_ERROR")]
        public const int OperationCancelledError = 6;
        [Register("PERMISSION_DENIED_ERROR")]
        public const int PermissionDeniedError = 20;

        // Request codes
        [Register("SEARCH_REQ_CODE")]
        public const int SearchReqCode = 0;
        /// <summary>
        /// Request codes run 0 to 3 and overlap the error codes, for example SearchReqCode and
        /// UnknownError are both 0, so a bare number does not say which kind of code it is.
        /// </summary>
        [Register("SAVE_REQ_CODE")]
        public const int SaveReqCode   = 1;
        [Register("REMOVE_REQ_CODE")]
        public const int RemoveReqCode = 2;
        [Register("PICK_REQ_CODE")]
        public const int PickReqCode   = 3;


        // special fields
        [Register("parent")]
        public JSWebviewInterface Parent
        {
            // Reads the Java instance field "parent" on this object each time; the returned
            // wrapper takes over the local reference from the read, and a null field gives null.
            get
            {
                var reference = _members.InstanceFields.GetObjectValue("parent.Lcom/quavivo/aar/JSWebviewInterface;", this);
                return Java.Lang.Object.GetObject<JSWebviewInterface>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // A temporary local reference carries the value into the field, which keeps its
                // own reference afterwards, so the local one is freed in finally whether or not
                // SetValue throws.
                IntPtr valueHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("parent.Lcom/quavivo/aar/JSWebviewInterface;", this, new JniObjectReference(valueHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(valueHandle);
                }
            }
        }

        /// <summary>
        /// Raw handle of the Java class, for code in this assembly that needs the class reference
        /// directly.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Returning the static table lets base-class code find this type's Java class and member
        /// ids without a per-instance lookup.
        /// </summary>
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
        /// Used by the runtime to wrap an existing Java object instead of creating one; transfer
        /// decides whether this wrapper owns the reference.
        /// </summary>
        protected ContactManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Contructor general
        [Register(".ctor", "()V", "")]
        public unsafe ContactManager() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // A nonzero handle means the Java side started construction and this peer is already
            // bound, so creating another Java object is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object for this managed type and takes ownership of the returned
            // local reference. Only then does it run the Java no-argument constructor, because
            // FinishCreateInstance works on this peer's handle.
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        [Register(".ctor", "(Lcom/quavivo/aar/JSWebviewInterface;)V", "")]
        public unsafe ContactManager(JSWebviewInterface parent) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same steps as the no-argument constructor, but sends parent as the single
            // constructor argument; a null parent reaches Java as a null reference.
            const string signature = "(Lcom/quavivo/aar/JSWebviewInterface;)V";
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(parent == null ? IntPtr.Zero : ((Java.Lang.Object)parent).Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), arguments);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, arguments);
            }
            finally
            {
                // Keeps parent's managed wrapper reachable until the Java constructor returns,
                // since the argument buffer holds only its raw handle and nothing else roots the
                // wrapper.
                GC.KeepAlive(parent);
            }
        }

        /// <summary>
        /// Cached marshaling delegate, built on the first request and reused for every later one.
        /// </summary>
        static Delegate cb_execute_Ljava_lang_String_Lorg_json_JSONArray_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_;

        /// <summary>
        /// Named as the third Register argument on Execute; it supplies the delegate through which
        /// Java calls to execute are routed to n_Execute… when a managed subclass overrides it.
        /// </summary>
        static Delegate GetExecute_Ljava_lang_String_Lorg_json_JSONArray_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_Handler()
        {
            if (cb_execute_Ljava_lang_String_Lorg_json_JSONArray_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_ == null)
                cb_execute_Ljava_lang_String_Lorg_json_JSONArray_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_Z(n_Execute_Ljava_lang_String_Lorg_json_JSONArray_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_));
            return cb_execute_Ljava_lang_String_Lorg_json_JSONArray_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_;
        }

        /// <summary>
        /// Entry point from Java. It turns the raw handles into managed objects with DoNotTransfer,
        /// because the Java caller still owns those references, and calls the virtual Execute so a
        /// managed override runs. Its bool goes back to Java as the result.
        /// </summary>
        static bool n_Execute_Ljava_lang_String_Lorg_json_JSONArray_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_(IntPtr jnienv, IntPtr native__this, IntPtr native_action, IntPtr native_args, IntPtr native_callbackContext)
        {
            var manager = Java.Lang.Object.GetObject<ContactManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var action = JNIEnv.GetString(native_action, JniHandleOwnership.DoNotTransfer);
            var args = Java.Lang.Object.GetObject<JSONArray>(native_args, JniHandleOwnership.DoNotTransfer);
            var callbackContext = Java.Lang.Object.GetObject<JSWebviewInterface.IMyCallbackInterface>(native_callbackContext, JniHandleOwnership.DoNotTransfer);
            return manager.Execute(action, args, callbackContext);
        }

        [Register("execute", "(Ljava/lang/String;Lorg/json/JSONArray;Lcom/quavivo/aar/JSWebviewInterface$MyCallbackInterface;)Z", "GetExecute_Ljava_lang_String_Lorg_json_JSONArray_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_Handler")]
        public virtual unsafe bool Execute(string action, JSONArray args, JSWebviewInterface.IMyCallbackInterface callbackContext)
        {
            // The Java string made from action is a local reference owned here; it is deleted in
            // finally, after the Java call has returned or thrown.
            IntPtr actionHandle = JNIEnv.NewString(action);
            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[3];
                arguments[0] = new JniArgumentValue(actionHandle);
                arguments[1] = new JniArgumentValue(args == null ? IntPtr.Zero : ((Java.Lang.Object)args).Handle);
                arguments[2] = new JniArgumentValue(callbackContext == null ? IntPtr.Zero : ((Java.Lang.Object)callbackContext).Handle);
                // A virtual call on the Java side, so the Java object's own override of execute
                // runs if it has one; null args or callbackContext reach Java as null references.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("execute.(Ljava/lang/String;Lorg/json/JSONArray;Lcom/quavivo/aar/JSWebviewInterface$MyCallbackInterface;)Z", this, arguments);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(actionHandle);
                // Keeps the wrappers alive until the call is over, since the argument buffer holds
                // only their handles.
                GC.KeepAlive(args);
                GC.KeepAlive(callbackContext);
            }
        }

        static Delegate cb_formatFetchedContact_Lorg_json_JSONObject_;

        /// <summary>
        /// Same lazy cache as for Execute, for the formatFetchedContact callback.
        /// </summary>
        static Delegate GetFormatFetchedContact_Lorg_json_JSONObject_Handler()
        {
            if (cb_formatFetchedContact_Lorg_json_JSONObject_ == null)
                cb_formatFetchedContact_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_FormatFetchedContact_Lorg_json_JSONObject_));
            return cb_formatFetchedContact_Lorg_json_JSONObject_;
        }

        static IntPtr n_FormatFetchedContact_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_contact)
        {
            var manager = Java.Lang.Object.GetObject<ContactManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var contact = Java.Lang.Object.GetObject<JSONObject>(native_contact, JniHandleOwnership.DoNotTransfer);
            // The managed result is turned into a new local reference that becomes the Java return
            // value; a null result returns a null reference.
            return JNIEnv.ToLocalJniHandle(manager.FormatFetchedContact(contact));
        }

        [Register("formatFetchedContact", "(Lorg/json/JSONObject;)Lorg/json/JSONObject;", "GetFormatFetchedContact_Lorg_json_JSONObject_Handler")]
        public virtual unsafe JSONObject FormatFetchedContact(JSONObject contact)
        {
            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(contact == null ? IntPtr.Zero : ((Java.Lang.Object)contact).Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("formatFetchedContact.(Lorg/json/JSONObject;)Lorg/json/JSONObject;", this, arguments);
                // Takes ownership of the local reference Java returned, so it is released with the
                // wrapper; a null return yields null.
                return Java.Lang.Object.GetObject<JSONObject>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(contact);
            }
        }

        static Delegate cb_getReadPermission_I;

        static Delegate GetGetReadPermission_IHandler()
        {
            if (cb_getReadPermission_I == null)
                cb_getReadPermission_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_GetReadPermission_I));
            return cb_getReadPermission_I;
        }

        /// <summary>
        /// Only an int crosses here, so the receiver is the only handle that needs converting
        /// before the virtual call.
        /// </summary>
        static void n_GetReadPermission_I(IntPtr jnienv, IntPtr native__this, int requestCode)
        {
            var manager = Java.Lang.Object.GetObject<ContactManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            manager.GetReadPermission(requestCode);
        }

        [Register("getReadPermission", "(I)V", "GetGetReadPermission_IHandler")]
        protected virtual unsafe void GetReadPermission(int requestCode)
        {
            JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
            arguments[0] = new JniArgumentValue(requestCode);
            _members.InstanceMethods.InvokeVirtualVoidMethod("getReadPermission.(I)V", this, arguments);
        }

        static Delegate cb_getWritePermission_I;

        static Delegate GetGetWritePermission_IHandler()
        {
            if (cb_getWritePermission_I == null)
                cb_getWritePermission_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_GetWritePermission_I));
            return cb_getWritePermission_I;
        }

        static void n_GetWritePermission_I(IntPtr jnienv, IntPtr native__this, int requestCode)
        {
            var manager = Java.Lang.Object.GetObject<ContactManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            manager.GetWritePermission(requestCode);
        }

        [Register("getWritePermission", "(I)V", "GetGetWritePermission_IHandler")]
        protected virtual unsafe void GetWritePermission(int requestCode)
        {
            JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
            arguments[0] = new JniArgumentValue(requestCode);
            _members.InstanceMethods.InvokeVirtualVoidMethod("getWritePermission.(I)V", this, arguments);
        }

        static Delegate cb_hasPermission_Ljava_lang_String_;

        static Delegate GetHasPermission_Ljava_lang_String_Handler()
        {
            if (cb_hasPermission_Ljava_lang_String_ == null)
                cb_hasPermission_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_HasPermission_Ljava_lang_String_));
            return cb_hasPermission_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string to a managed string without taking the reference, then returns
        /// the override's answer to Java.
        /// </summary>
        static bool n_HasPermission_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_permission)
        {
            var manager = Java.Lang.Object.GetObject<ContactManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var permission = JNIEnv.GetString(native_permission, JniHandleOwnership.DoNotTransfer);
            return manager.HasPermission(permission);
        }

        [Register("hasPermission", "(Ljava/lang/String;)Z", "GetHasPermission_Ljava_lang_String_Handler")]
        public virtual unsafe bool HasPermission(string permission)
        {
            // Sends the permission name as a new Java string, for example HasPermission(Read)
            // sends the READ_CONTACTS permission string. It returns the Java method's bool, and
            // the string's local reference is freed whether the call returns or throws.
            IntPtr permissionHandle = JNIEnv.NewString(permission);
            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(permissionHandle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("hasPermission.(Ljava/lang/String;)Z", this, arguments);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(permissionHandle);
            }
        }

        static Delegate cb_onActivityResult_IILandroid_content_Intent_;

        static Delegate GetOnActivityResult_IILandroid_content_Intent_Handler()
        {
            if (cb_onActivityResult_IILandroid_content_Intent_ == null)
                cb_onActivityResult_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIIL_V(n_OnActivityResult_IILandroid_content_Intent_));
            return cb_onActivityResult_IILandroid_content_Intent_;
        }

        /// <summary>
        /// requestCode and resultCode arrive as plain ints; intent is wrapped without taking
        /// ownership and may be null.
        /// </summary>
        static void n_OnActivityResult_IILandroid_content_Intent_(IntPtr jnienv, IntPtr native__this, int requestCode, int resultCode, IntPtr native_intent)
        {
            var manager = Java.Lang.Object.GetObject<ContactManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var intent = Java.Lang.Object.GetObject<Intent>(native_intent, JniHandleOwnership.DoNotTransfer);
            manager.OnActivityResult(requestCode, resultCode, intent);
        }

        [Register("onActivityResult", "(IILandroid/content/Intent;)V", "GetOnActivityResult_IILandroid_content_Intent_Handler")]
        public virtual unsafe void OnActivityResult(int requestCode, int resultCode, Android.Content.Intent intent)
        {
            try
            {
                // The intent is kept alive in finally until the Java call finishes, because only
                // its handle is in the buffer.
                JniArgumentValue* arguments = stackalloc JniArgumentValue[3];
                arguments[0] = new JniArgumentValue(requestCode);
                arguments[1] = new JniArgumentValue(resultCode);
                arguments[2] = new JniArgumentValue(intent == null ? IntPtr.Zero : ((Java.Lang.Object)intent).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onActivityResult.(IILandroid/content/Intent;)V", this, arguments);
            }
            finally
            {
                GC.KeepAlive(intent);
            }
        }

        static Delegate cb_onRequestPermissionResult_IarrayLjava_lang_String_arrayI;

        static Delegate GetOnRequestPermissionResult_IarrayLjava_lang_String_arrayIHandler()
        {
            if (cb_onRequestPermissionResult_IarrayLjava_lang_String_arrayI == null)
                cb_onRequestPermissionResult_IarrayLjava_lang_String_arrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPILL_V(n_OnRequestPermissionResult_IarrayLjava_lang_String_arrayI));
            return cb_onRequestPermissionResult_IarrayLjava_lang_String_arrayI;
        }

        /// <summary>
        /// Converts both Java arrays into managed arrays before calling the virtual method, so an
        /// override works on managed copies.
        /// </summary>
        static void n_OnRequestPermissionResult_IarrayLjava_lang_String_arrayI(IntPtr jnienv, IntPtr native__this, int requestCode, IntPtr native_permissions, IntPtr native_grantResults)
        {
            var manager = Java.Lang.Object.GetObject<ContactManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var permissions = (string[])JNIEnv.GetArray(native_permissions, JniHandleOwnership.DoNotTransfer, typeof(string));
            var grantResults = (int[])JNIEnv.GetArray(native_grantResults, JniHandleOwnership.DoNotTransfer, typeof(int));
            manager.OnRequestPermissionResult(requestCode, permissions, grantResults);
            // Copies the managed arrays back into the Java arrays after the override runs, so
            // element changes made in managed code reach the Java caller. For example, an override
            // that sets grantResults[0] to 0 leaves 0 in slot 0 of the Java int[].
            if (permissions != null)
                JNIEnv.CopyArray(permissions, native_permissions);
            if (grantResults != null)
                JNIEnv.CopyArray(grantResults, native_grantResults);
        }

        [Register("onRequestPermissionResult", "(I[Ljava/lang/String;[I)V", "GetOnRequestPermissionResult_IarrayLjava_lang_String_arrayIHandler")]
        public virtual unsafe void OnRequestPermissionResult(int requestCode,string[] permissions, int[] grantResults)
        {
            // NewArray copies each managed array into a new Java array, and the Java method works
            // on those copies.
            IntPtr permissionsHandle = JNIEnv.NewArray(permissions);
            IntPtr grantResultsHandle = JNIEnv.NewArray(grantResults);
            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[3];
                arguments[0] = new JniArgumentValue(requestCode);
                arguments[1] = new JniArgumentValue(permissionsHandle);
                arguments[2] = new JniArgumentValue(grantResultsHandle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onRequestPermissionResult.(I[Ljava/lang/String;[I)V", this, arguments);
            }
            finally
            {
                // After the call, edits Java made are copied back into the managed arrays, and
                // only then are the local references deleted. Null inputs skip both steps.
                if (permissions != null)
                {
                    JNIEnv.CopyArray(permissionsHandle, permissions);
                    JNIEnv.DeleteLocalRef(permissionsHandle);
                }
                if (grantResults != null)
                {
                    JNIEnv.CopyArray(grantResultsHandle, grantResults);
                    JNIEnv.DeleteLocalRef(grantResultsHandle);
                }
                GC.KeepAlive(permissions);
                GC.KeepAlive(grantResults);
            }
        }

        static Delegate cb_onRestoreStateForActivityResult_Landroid_os_Bundle_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_;

        static Delegate GetOnRestoreStateForActivityResult_Landroid_os_Bundle_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_Handler()
        {
            if (cb_onRestoreStateForActivityResult_Landroid_os_Bundle_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_ == null)
                cb_onRestoreStateForActivityResult_Landroid_os_Bundle_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_OnRestoreStateForActivityResult_Landroid_os_Bundle_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_));
            return cb_onRestoreStateForActivityResult_Landroid_os_Bundle_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_;
        }

        static void n_OnRestoreStateForActivityResult_Landroid_os_Bundle_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_(IntPtr jnienv, IntPtr native__this, IntPtr native_state, IntPtr native_callbackContext)
        {
            // Rebuilds the Bundle and callback wrappers without taking ownership and hands both to
            // the virtual method.
            var manager = Java.Lang.Object.GetObject<ContactManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var state = Java.Lang.Object.GetObject<Bundle>(native_state, JniHandleOwnership.DoNotTransfer);
            var callbackContext = Java.Lang.Object.GetObject<JSWebviewInterface.IMyCallbackInterface>(native_callbackContext, JniHandleOwnership.DoNotTransfer);
            manager.OnRestoreStateForActivityResult(state, callbackContext);
        }

        [Register("onRestoreStateForActivityResult", "(Landroid/os/Bundle;Lcom/quavivo/aar/JSWebviewInterface$MyCallbackInterface;)V", "GetOnRestoreStateForActivityResult_Landroid_os_Bundle_Lcom_quavivo_aar_JSWebviewInterface_MyCallbackInterface_Handler")]
        public virtual unsafe void OnRestoreStateForActivityResult(Android.OS.Bundle state, JSWebviewInterface.IMyCallbackInterface callbackContext)
        {
            try
            {
                // state and callbackContext are sent as raw handles, null as a null reference, and
                // both wrappers are kept alive in finally until the Java call returns.
                JniArgumentValue* arguments = stackalloc JniArgumentValue[2];
                arguments[0] = new JniArgumentValue(state == null ? IntPtr.Zero : ((Java.Lang.Object)state).Handle);
                arguments[1] = new JniArgumentValue(callbackContext == null ? IntPtr.Zero : ((Java.Lang.Object)callbackContext).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onRestoreStateForActivityResult.(Landroid/os/Bundle;Lcom/quavivo/aar/JSWebviewInterface$MyCallbackInterface;)V", this, arguments);
            }
            finally
            {
                GC.KeepAlive(state);
                GC.KeepAlive(callbackContext);
            }
        }


    }
}
