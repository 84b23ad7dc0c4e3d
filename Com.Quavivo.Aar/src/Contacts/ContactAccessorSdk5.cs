/*
 * Binds the Java contacts accessor class ContactAccessorSdk5 to managed code and overrides the
 * ContactAccessor members it inherits. Each override packs its arguments as JNI values, calls the
 * Java method of the same name through the shared _members table and converts the result back.
 * JSON objects and arrays come back as Org.Json peers, strings are copied and booleans pass
 * straight through. Each n_ method is the reverse path, used when Java calls a method that a
 * managed subclass overrides; the Get...Handler beside it creates that delegate once and keeps it
 * in a static field. Instances are built from a Context, optionally with a JSWebviewInterface
 * parent.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar.Contacts
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5']"
    [global::Android.Runtime.Register("com/quavivo/aar/Contacts/ContactAccessorSdk5", DoNotGenerateAcw = true)]
    public partial class ContactAccessorSdk5 : global::Com.Quavivo.Aar.Contacts.ContactAccessor
    {
        /// <summary>
        /// JNI class handle for ContactAccessorSdk5, taken from _members; ThresholdClass returns
        /// it.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Shared by every instance. It maps the Java class name to this managed type and resolves
        /// each Java method by its "name.signature" key.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/Contacts/ContactAccessorSdk5", typeof (ContactAccessorSdk5));
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over
        /// javaReference.
        /// </summary>
        protected ContactAccessorSdk5 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5']/constructor[@name='ContactAccessorSdk5' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ContactAccessorSdk5 (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java side already created and bound this instance, so no
            // second Java object may be made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context is passed to the Java constructor as a Java null.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // The signature string selects the Java constructor that takes a Context and must
                // match it exactly. SetHandle runs between the two create calls, so the peer is
                // bound before the Java constructor finishes.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            } finally {
                // Keeps context's wrapper alive until the JNI calls that used its raw handle have
                // returned.
                global::System.GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5']/constructor[@name='ContactAccessorSdk5' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.quavivo.aar.JSWebviewInterface']]"
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Lcom/quavivo/aar/JSWebviewInterface;)V", "")]
        public unsafe ContactAccessorSdk5 (global::Android.Content.Context context, global::Com.Quavivo.Aar.JSWebviewInterface parent) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the one-argument constructor: a Java-created peer already has its
            // handle.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Two slots, filled in the order the signature lists them: context first, then
                // parent.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/quavivo/aar/JSWebviewInterface;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/quavivo/aar/JSWebviewInterface;)V", this, __args);
            } finally {
                // Both arguments are held alive past the create calls that read their handles.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (parent);
            }
        }

#pragma warning disable 0169
        static Delegate cb_getContactById_Ljava_lang_String_;
#pragma warning restore 0169
        /// <summary>
        /// Java calls this when a managed subclass overrides getContactById(String). It finds the
        /// peer, copies the id, runs the managed method and returns the resulting JSONObject as a
        /// new local handle; a null result gives a zero handle.
        /// </summary>
        static IntPtr n_GetContactById_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetContactById (id));
            return __ret;
        }

        /// <summary>
        /// Named in the Register attribute of the one-argument GetContactById; the delegate is
        /// built on first request and reused after that.
        /// </summary>
        static Delegate GetGetContactById_Ljava_lang_String_Handler ()
        {
            if (cb_getContactById_Ljava_lang_String_ == null)
                cb_getContactById_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetContactById_Ljava_lang_String_);
            return cb_getContactById_Ljava_lang_String_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5']/method[@name='getContactById' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("getContactById", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetContactById_Ljava_lang_String_Handler")]
        public override unsafe global::Org.Json.JSONObject? GetContactById (string? id)
        {
            // A null id becomes a zero handle, so the Java method receives null. The string's
            // local reference is freed in the finally block below.
            IntPtr native_id = JNIEnv.NewString (id);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_id);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContactById.(Ljava/lang/String;)Lorg/json/JSONObject;", this, __args);
                // GetObject takes over the returned local reference and either reuses an existing
                // peer for that Java object or makes a new JSONObject wrapper. A zero handle gives
                // null.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Freed even when the Java call throws.
                JNIEnv.DeleteLocalRef (native_id);
            }
        }

#pragma warning disable 0169
        static Delegate cb_getContactById_Ljava_lang_String_Lorg_json_JSONArray_;
#pragma warning restore 0169
        /// <summary>
        /// Reverse path for the two-argument overload. desiredFields stays owned by the Java
        /// caller, and a Java null arrives as null.
        /// </summary>
        static IntPtr n_GetContactById_Ljava_lang_String_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_desiredFields)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the caller's JSONArray without taking its reference.
            global::Org.Json.JSONArray? desiredFields = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_desiredFields, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetContactById (id, desiredFields));
            return __ret;
        }

        static Delegate GetGetContactById_Ljava_lang_String_Lorg_json_JSONArray_Handler ()
        {
            if (cb_getContactById_Ljava_lang_String_Lorg_json_JSONArray_ == null)
                cb_getContactById_Ljava_lang_String_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetContactById_Ljava_lang_String_Lorg_json_JSONArray_);
            return cb_getContactById_Ljava_lang_String_Lorg_json_JSONArray_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5']/method[@name='getContactById' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONArray']]"
        [global::Android.Runtime.Register ("getContactById", "(Ljava/lang/String;Lorg/json/JSONArray;)Lorg/json/JSONObject;", "GetGetContactById_Ljava_lang_String_Lorg_json_JSONArray_Handler")]
        public override unsafe global::Org.Json.JSONObject? GetContactById (string? id, global::Org.Json.JSONArray? desiredFields)
        {
            // The id string gets a local reference that is freed below. desiredFields is passed as
            // its existing handle, so nothing is created or freed for it.
            IntPtr native_id = JNIEnv.NewString (id);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_id);
                __args [1] = new JniArgumentValue ((desiredFields == null) ? IntPtr.Zero : ((global::Java.Lang.Object) desiredFields).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContactById.(Ljava/lang/String;Lorg/json/JSONArray;)Lorg/json/JSONObject;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_id);
                // desiredFields' wrapper must outlive the call that read its handle.
                global::System.GC.KeepAlive (desiredFields);
            }
        }

#pragma warning disable 0169
        static Delegate cb_getContacts;
#pragma warning restore 0169
        /// <summary>
        /// Java entry point for an overridden getContacts. It has no arguments and no result, so it
        /// only finds the peer and calls the method.
        /// </summary>
        static void n_GetContacts (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.GetContacts ();
        }

        /// <summary>
        /// Builds the void, no-argument delegate once and caches it in cb_getContacts.
        /// </summary>
        static Delegate GetGetContactsHandler ()
        {
            if (cb_getContacts == null)
                cb_getContacts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetContacts);
            return cb_getContacts;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5']/method[@name='getContacts' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getContacts", "()V", "GetGetContactsHandler")]
        public override unsafe void GetContacts ()
        {
            try {
                // Calls Java getContacts, which takes no arguments and returns nothing here, so
                // its effect is only visible through the Java object.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("getContacts.()V", this, null);
            } finally {
            }
        }

#pragma warning disable 0169
        static Delegate cb_remove_Ljava_lang_String_;
#pragma warning restore 0169
        /// <summary>
        /// Reverse path for remove. The Java id is copied without taking its reference, and the
        /// managed method's boolean result goes straight back to Java.
        /// </summary>
        static bool n_Remove_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Remove (id);
            return __ret;
        }

        static Delegate GetRemove_Ljava_lang_String_Handler ()
        {
            if (cb_remove_Ljava_lang_String_ == null)
                cb_remove_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Remove_Ljava_lang_String_);
            return cb_remove_Ljava_lang_String_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("remove", "(Ljava/lang/String;)Z", "GetRemove_Ljava_lang_String_Handler")]
        public override unsafe bool Remove (string? id)
        {
            // A null id reaches the Java remove as a Java null.
            IntPtr native_id = JNIEnv.NewString (id);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_id);
                // The Boolean Invoke variant matches the Z return type in the signature and
                // returns a plain bool, so there is no reference to free.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("remove.(Ljava/lang/String;)Z", this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_id);
            }
        }

#pragma warning disable 0169
        static Delegate cb_save_Lorg_json_JSONObject_;
#pragma warning restore 0169
        /// <summary>
        /// Reverse path for save. The JSONObject argument is wrapped without taking its reference,
        /// and the managed method's string result is returned as a new Java string, or a zero
        /// handle for null.
        /// </summary>
        static IntPtr n_Save_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contact)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Json.JSONObject? contact = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_contact, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewString (__this.Save (contact));
            return __ret;
        }

        /// <summary>
        /// Delegate for n_Save_Lorg_json_JSONObject_, created on first request.
        /// </summary>
        static Delegate GetSave_Lorg_json_JSONObject_Handler ()
        {
            if (cb_save_Lorg_json_JSONObject_ == null)
                cb_save_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Save_Lorg_json_JSONObject_);
            return cb_save_Lorg_json_JSONObject_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5']/method[@name='save' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [global::Android.Runtime.Register ("save", "(Lorg/json/JSONObject;)Ljava/lang/String;", "GetSave_Lorg_json_JSONObject_Handler")]
        public override unsafe string? Save (global::Org.Json.JSONObject? contact)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The contact is passed as its existing handle, or as a Java null when contact is
                // null.
                __args [0] = new JniArgumentValue ((contact == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contact).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("save.(Lorg/json/JSONObject;)Ljava/lang/String;", this, __args);
                // Copies the returned Java string and frees its local reference; a Java null gives
                // null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (contact);
            }
        }

#pragma warning disable 0169
        static Delegate cb_search_Lorg_json_JSONArray_Lorg_json_JSONObject_;
#pragma warning restore 0169
        /// <summary>
        /// Reverse path for search. fields and options are wrapped without taking their references,
        /// and the resulting JSONArray is returned as a new local handle.
        /// </summary>
        static IntPtr n_Search_Lorg_json_JSONArray_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fields, IntPtr native_options)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Json.JSONArray? fields = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_fields, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject? options = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_options, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Search (fields, options));
            return __ret;
        }

        /// <summary>
        /// Search takes two reference arguments and returns a reference, so its delegate uses the
        /// PPLL_L shape.
        /// </summary>
        static Delegate GetSearch_Lorg_json_JSONArray_Lorg_json_JSONObject_Handler ()
        {
            if (cb_search_Lorg_json_JSONArray_Lorg_json_JSONObject_ == null)
                cb_search_Lorg_json_JSONArray_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Search_Lorg_json_JSONArray_Lorg_json_JSONObject_);
            return cb_search_Lorg_json_JSONArray_Lorg_json_JSONObject_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5']/method[@name='search' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='org.json.JSONObject']]"
        [global::Android.Runtime.Register ("search", "(Lorg/json/JSONArray;Lorg/json/JSONObject;)Lorg/json/JSONArray;", "GetSearch_Lorg_json_JSONArray_Lorg_json_JSONObject_Handler")]
        public override unsafe global::Org.Json.JSONArray? Search (global::Org.Json.JSONArray? fields, global::Org.Json.JSONObject? options)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((fields == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fields).Handle);
                __args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("search.(Lorg/json/JSONArray;Lorg/json/JSONObject;)Lorg/json/JSONArray;", this, __args);
                // Takes over the returned local reference as a JSONArray peer; a Java null gives
                // null.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (fields);
                // fields and options are kept alive until the Java search call has returned.
                global::System.GC.KeepAlive (options);
            }
        }

#pragma warning disable 0169
        static Delegate cb_searchEX;
#pragma warning restore 0169
        /// <summary>
        /// Java entry point for an overridden searchEX. It takes no arguments and returns the
        /// managed JSONArray as a local handle.
        /// </summary>
        static IntPtr n_SearchEX (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.SearchEX ());
        }

        static Delegate GetSearchEXHandler ()
        {
            if (cb_searchEX == null)
                cb_searchEX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SearchEX);
            return cb_searchEX;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5']/method[@name='searchEX' and count(parameter)=0]"
        [global::Android.Runtime.Register ("searchEX", "()Lorg/json/JSONArray;", "GetSearchEXHandler")]
        public override unsafe global::Org.Json.JSONArray? SearchEX ()
        {
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("searchEX.()Lorg/json/JSONArray;", this, null);
                // Wraps the array returned by searchEX, taking over its local reference; a Java
                // null gives null.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }
    }
}
