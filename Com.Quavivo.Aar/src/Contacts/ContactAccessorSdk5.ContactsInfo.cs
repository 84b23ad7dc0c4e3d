/*
 * Exposes the Java class ContactAccessorSdk5$ContactsInfo to managed code as a peer wrapper with
 * six string properties: contact id, display name, email, first name, last name and phone number.
 * Nothing is stored on the managed side. Each getter and setter goes through the shared _members
 * table into the matching Java getter or setter, converts strings across JNI and frees the local
 * references it creates. In the opposite direction, each n_ method is a static entry point Java
 * uses when a managed subclass overrides a property, and its Get...Handler builds and caches the
 * delegate the runtime registers. A new instance needs an owning ContactAccessorSdk5, which is
 * passed to the Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar.Contacts
{
    public partial class ContactAccessorSdk5
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']"
        [global::Android.Runtime.Register ("com/quavivo/aar/Contacts/ContactAccessorSdk5$ContactsInfo", DoNotGenerateAcw = true)]
        public class ContactsInfo : global::Java.Lang.Object
        {
            /// <summary>
            /// JNI class handle of the bound Java class, taken from the peer type that _members
            /// resolved. ThresholdClass returns it, so both describe the same Java class.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// One table per bound type, shared by every instance. It ties the Java class name to
            /// this managed type, and every call below looks up its Java method through it by a
            /// "name.signature" key.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/Contacts/ContactAccessorSdk5$ContactsInfo", typeof (ContactAccessorSdk5.ContactsInfo));
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Java.Lang.Object uses this class and ThresholdType to tell an instance of exactly
            /// this bound type from an instance of a managed subclass. That difference decides how
            /// the Invoke calls below dispatch.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                // Resolves to typeof(ContactAccessorSdk5.ContactsInfo), the managed type
                // registered in _members.
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used by the runtime to wrap a Java object that already exists. transfer says whether
            /// the new wrapper takes over javaReference or leaves it with the caller.
            /// </summary>
            protected ContactsInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/constructor[@name='ContactAccessorSdk5.ContactsInfo' and count(parameter)=1 and parameter[1][@type='com.quavivo.aar.Contacts.ContactAccessorSdk5']]"
            [global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/quavivo/aar/Contacts/ContactAccessorSdk5;)V", "")]
            public unsafe ContactsInfo (global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The Java constructor takes the owning accessor as its only argument, so its
                // signature is built from the declaring type's JNI name. For ContactAccessorSdk5
                // it reads "(Lcom/quavivo/aar/Contacts/ContactAccessorSdk5;)V".
                string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

                // Handle is already set when the Java side created this object first and then
                // built the managed peer for it. Going on would create a second Java object for
                // the same wrapper.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    // Stack memory for the one constructor argument; it is valid only until this
                    // constructor returns, which covers both create calls.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null owner is passed to the Java constructor as a Java null.
                    __args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
                    // Creation takes two steps so that SetHandle binds this wrapper to the new
                    // Java object before FinishCreateInstance runs. The Java object can then be
                    // routed back to this same managed instance while construction is still going
                    // on. The order of these three calls must stay as written.
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                    // Keeps the owner's wrapper alive until the JNI calls that used its raw handle
                    // have returned, so its reference cannot be released mid-call.
                    global::System.GC.KeepAlive (__self);
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Cached delegate for n_GetContactId. It is static, created on first request and then
            /// shared by every instance.
            /// </summary>
            static Delegate cb_getContactId;
#pragma warning restore 0169
            /// <summary>
            /// Java reaches this when a managed subclass overrides ContactId. It finds the existing
            /// managed peer without taking over the caller's reference, reads the property so the
            /// override runs, and hands back a new Java string handle as the Java method's result.
            /// </summary>
            static IntPtr n_GetContactId (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.ContactId);
            }

            /// <summary>
            /// This handler is named in the Register attribute on the ContactId getter; the runtime
            /// looks it up by that name when it registers native methods for a managed subclass.
            /// The null check makes later requests reuse the first delegate.
            /// </summary>
            static Delegate GetGetContactIdHandler ()
            {
                if (cb_getContactId == null)
                    cb_getContactId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContactId);
                return cb_getContactId;
            }

#pragma warning disable 0169
            static Delegate cb_setContactId_Ljava_lang_String_;
#pragma warning restore 0169
            /// <summary>
            /// The argument reference belongs to the Java caller, hence DoNotTransfer; GetString
            /// copies its text into a managed string. When Java passes null, the property setter
            /// receives null.
            /// </summary>
            static void n_SetContactId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contactId)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string contactId = JNIEnv.GetString (native_contactId, JniHandleOwnership.DoNotTransfer)!;
                __this.ContactId = contactId;
            }

            static Delegate GetSetContactId_Ljava_lang_String_Handler ()
            {
                if (cb_setContactId_Ljava_lang_String_ == null)
                    cb_setContactId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContactId_Ljava_lang_String_);
                return cb_setContactId_Ljava_lang_String_;
            }

            /// <summary>
            /// Each get and set is a JNI round trip to the Java object, so values always reflect
            /// the Java side. The property is virtual; a subclass override is also what Java sees,
            /// through the n_ methods above.
            /// </summary>
            public virtual unsafe string? ContactId {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='getContactId' and count(parameter)=0]"
                [global::Android.Runtime.Register ("getContactId", "()Ljava/lang/String;", "GetGetContactIdHandler")]
                get {
                    try {
                        // The key joins the Java method name and its JNI signature, here
                        // "getContactId" and "()Ljava/lang/String;". With no arguments, null is
                        // passed as the argument pointer. For a managed subclass, the threshold
                        // members send the call to the Java method without virtual dispatch, so
                        // base.ContactId inside an override does not loop back into
                        // n_GetContactId.
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContactId.()Ljava/lang/String;", this, null);
                        // TransferLocalRef lets GetString copy the Java string and then delete the
                        // local reference. A Java null comes back as a zero handle and is returned
                        // as null.
                        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='setContactId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
                [global::Android.Runtime.Register ("setContactId", "(Ljava/lang/String;)V", "GetSetContactId_Ljava_lang_String_Handler")]
                set {
                    // Creates a Java string as a local reference; a null value gives a zero
                    // handle, which Java receives as null.
                    IntPtr native_contactId = JNIEnv.NewString (value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_contactId);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setContactId.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        // Deleting in finally frees the local reference even when the Java setter
                        // throws. Without it, repeated sets inside one native frame would use up
                        // the JNI local reference table.
                        JNIEnv.DeleteLocalRef (native_contactId);
                    }
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Cached delegate for n_GetDisplayName, filled by GetGetDisplayNameHandler on first
            /// use.
            /// </summary>
            static Delegate cb_getDisplayName;
#pragma warning restore 0169
            static IntPtr n_GetDisplayName (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The returned handle is a fresh local reference; Java owns it once this native
                // method returns.
                return JNIEnv.NewString (__this.DisplayName);
            }

            static Delegate GetGetDisplayNameHandler ()
            {
                if (cb_getDisplayName == null)
                    cb_getDisplayName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDisplayName);
                return cb_getDisplayName;
            }

#pragma warning disable 0169
            static Delegate cb_setDisplayName_Ljava_lang_String_;
#pragma warning restore 0169
            /// <summary>
            /// Same path as n_SetContactId_Ljava_lang_String_, with the Java argument copied into
            /// the DisplayName override.
            /// </summary>
            static void n_SetDisplayName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_displayName)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string displayName = JNIEnv.GetString (native_displayName, JniHandleOwnership.DoNotTransfer)!;
                __this.DisplayName = displayName;
            }

            static Delegate GetSetDisplayName_Ljava_lang_String_Handler ()
            {
                if (cb_setDisplayName_Ljava_lang_String_ == null)
                    cb_setDisplayName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDisplayName_Ljava_lang_String_);
                return cb_setDisplayName_Ljava_lang_String_;
            }

            /// <summary>
            /// Works exactly like ContactId; only the Java method names differ, here getDisplayName
            /// with "()Ljava/lang/String;" and setDisplayName with "(Ljava/lang/String;)V".
            /// </summary>
            public virtual unsafe string? DisplayName {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='getDisplayName' and count(parameter)=0]"
                [global::Android.Runtime.Register ("getDisplayName", "()Ljava/lang/String;", "GetGetDisplayNameHandler")]
                get {
                    try {
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDisplayName.()Ljava/lang/String;", this, null);
                        // A null display name on the Java side arrives here as a zero handle and
                        // is returned as null.
                        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='setDisplayName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
                [global::Android.Runtime.Register ("setDisplayName", "(Ljava/lang/String;)V", "GetSetDisplayName_Ljava_lang_String_Handler")]
                set {
                    IntPtr native_displayName = JNIEnv.NewString (value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_displayName);
                        // Passes the one string argument to setDisplayName; its key must match the
                        // signature registered above.
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setDisplayName.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        // Freed in finally so no local reference survives an exception.
                        JNIEnv.DeleteLocalRef (native_displayName);
                    }
                }
            }

#pragma warning disable 0169
            static Delegate cb_getEmail;
#pragma warning restore 0169
            /// <summary>
            /// Java calls this when a managed subclass overrides Email; it returns the override's
            /// value as a new Java string, or a zero handle for null.
            /// </summary>
            static IntPtr n_GetEmail (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.Email);
            }

            static Delegate GetGetEmailHandler ()
            {
                if (cb_getEmail == null)
                    cb_getEmail = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEmail);
                return cb_getEmail;
            }

#pragma warning disable 0169
            static Delegate cb_setEmail_Ljava_lang_String_;
#pragma warning restore 0169
            /// <summary>
            /// Copies the Java email argument without taking its reference and assigns it through
            /// the possibly overridden Email setter.
            /// </summary>
            static void n_SetEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_email)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string email = JNIEnv.GetString (native_email, JniHandleOwnership.DoNotTransfer)!;
                __this.Email = email;
            }

            static Delegate GetSetEmail_Ljava_lang_String_Handler ()
            {
                if (cb_setEmail_Ljava_lang_String_ == null)
                    cb_setEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEmail_Ljava_lang_String_);
                return cb_setEmail_Ljava_lang_String_;
            }

            /// <summary>
            /// Email, like the properties before and after it, keeps no managed field; the Java
            /// object is the only store.
            /// </summary>
            public virtual unsafe string? Email {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='getEmail' and count(parameter)=0]"
                [global::Android.Runtime.Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
                get {
                    try {
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEmail.()Ljava/lang/String;", this, null);
                        // GetString takes over the local reference returned by getEmail and frees
                        // it after copying.
                        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='setEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
                [global::Android.Runtime.Register ("setEmail", "(Ljava/lang/String;)V", "GetSetEmail_Ljava_lang_String_Handler")]
                set {
                    // The local reference made here lives only until the finally block below.
                    IntPtr native_email = JNIEnv.NewString (value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_email);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setEmail.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_email);
                    }
                }
            }

#pragma warning disable 0169
            static Delegate cb_getFirstName;
#pragma warning restore 0169
            /// <summary>
            /// Java entry point for an overridden FirstName getter; the peer lookup reuses the
            /// existing wrapper for native__this rather than taking ownership of it.
            /// </summary>
            static IntPtr n_GetFirstName (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.FirstName);
            }

            static Delegate GetGetFirstNameHandler ()
            {
                if (cb_getFirstName == null)
                    cb_getFirstName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirstName);
                return cb_getFirstName;
            }

#pragma warning disable 0169
            static Delegate cb_setFirstName_Ljava_lang_String_;
#pragma warning restore 0169
            /// <summary>
            /// The Java caller keeps ownership of native_firstName; only the copied managed string
            /// is passed on to FirstName.
            /// </summary>
            static void n_SetFirstName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_firstName)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string firstName = JNIEnv.GetString (native_firstName, JniHandleOwnership.DoNotTransfer)!;
                __this.FirstName = firstName;
            }

            static Delegate GetSetFirstName_Ljava_lang_String_Handler ()
            {
                if (cb_setFirstName_Ljava_lang_String_ == null)
                    cb_setFirstName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFirstName_Ljava_lang_String_);
                return cb_setFirstName_Ljava_lang_String_;
            }

            /// <summary>
            /// Bound to getFirstName and setFirstName on the Java object.
            /// </summary>
            public virtual unsafe string? FirstName {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='getFirstName' and count(parameter)=0]"
                [global::Android.Runtime.Register ("getFirstName", "()Ljava/lang/String;", "GetGetFirstNameHandler")]
                get {
                    try {
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFirstName.()Ljava/lang/String;", this, null);
                        // Returns null when getFirstName returns a Java null.
                        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='setFirstName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
                [global::Android.Runtime.Register ("setFirstName", "(Ljava/lang/String;)V", "GetSetFirstName_Ljava_lang_String_Handler")]
                set {
                    IntPtr native_firstName = JNIEnv.NewString (value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_firstName);
                        // The void Invoke variant is used because setFirstName returns nothing,
                        // per the V in its signature.
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setFirstName.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_firstName);
                    }
                }
            }

#pragma warning disable 0169
            static Delegate cb_getLastName;
#pragma warning restore 0169
            /// <summary>
            /// Java entry point for an overridden LastName getter; NewString of a null value gives
            /// a zero handle, which Java sees as null.
            /// </summary>
            static IntPtr n_GetLastName (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.LastName);
            }

            static Delegate GetGetLastNameHandler ()
            {
                if (cb_getLastName == null)
                    cb_getLastName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastName);
                return cb_getLastName;
            }

#pragma warning disable 0169
            static Delegate cb_setLastName_Ljava_lang_String_;
#pragma warning restore 0169
            static void n_SetLastName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lastName)
            {
                // Copies the argument and sets it through the managed LastName property, so any
                // override runs.
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string lastName = JNIEnv.GetString (native_lastName, JniHandleOwnership.DoNotTransfer)!;
                __this.LastName = lastName;
            }

            static Delegate GetSetLastName_Ljava_lang_String_Handler ()
            {
                if (cb_setLastName_Ljava_lang_String_ == null)
                    cb_setLastName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLastName_Ljava_lang_String_);
                return cb_setLastName_Ljava_lang_String_;
            }

            /// <summary>
            /// Bound to getLastName and setLastName on the Java object.
            /// </summary>
            public virtual unsafe string? LastName {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='getLastName' and count(parameter)=0]"
                [global::Android.Runtime.Register ("getLastName", "()Ljava/lang/String;", "GetGetLastNameHandler")]
                get {
                    try {
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLastName.()Ljava/lang/String;", this, null);
                        // The local reference returned by getLastName is released by GetString
                        // after the copy.
                        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='setLastName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
                [global::Android.Runtime.Register ("setLastName", "(Ljava/lang/String;)V", "GetSetLastName_Ljava_lang_String_Handler")]
                set {
                    IntPtr native_lastName = JNIEnv.NewString (value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_lastName);
                        // setLastName receives the one string handle built just above.
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setLastName.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_lastName);
                    }
                }
            }

#pragma warning disable 0169
            static Delegate cb_getPhoneNumber;
#pragma warning restore 0169
            /// <summary>
            /// Java entry point for an overridden PhoneNumber getter; the result goes back to Java
            /// as a new string handle.
            /// </summary>
            static IntPtr n_GetPhoneNumber (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.PhoneNumber);
            }

            static Delegate GetGetPhoneNumberHandler ()
            {
                if (cb_getPhoneNumber == null)
                    cb_getPhoneNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPhoneNumber);
                return cb_getPhoneNumber;
            }

#pragma warning disable 0169
            static Delegate cb_setPhoneNumber_Ljava_lang_String_;
#pragma warning restore 0169
            /// <summary>
            /// Copies the Java phone number without taking its reference and assigns it through
            /// PhoneNumber.
            /// </summary>
            static void n_SetPhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_phoneNumber)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.Contacts.ContactAccessorSdk5.ContactsInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string phoneNumber = JNIEnv.GetString (native_phoneNumber, JniHandleOwnership.DoNotTransfer)!;
                __this.PhoneNumber = phoneNumber;
            }

            static Delegate GetSetPhoneNumber_Ljava_lang_String_Handler ()
            {
                if (cb_setPhoneNumber_Ljava_lang_String_ == null)
                    cb_setPhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPhoneNumber_Ljava_lang_String_);
                return cb_setPhoneNumber_Ljava_lang_String_;
            }

            /// <summary>
            /// Bound to getPhoneNumber and setPhoneNumber on the Java object; like the other
            /// properties, it stores nothing in managed memory.
            /// </summary>
            public virtual unsafe string? PhoneNumber {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='getPhoneNumber' and count(parameter)=0]"
                [global::Android.Runtime.Register ("getPhoneNumber", "()Ljava/lang/String;", "GetGetPhoneNumberHandler")]
                get {
                    try {
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPhoneNumber.()Ljava/lang/String;", this, null);
                        // A Java null phone number is returned as null.
                        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
                // Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessorSdk5.ContactsInfo']/method[@name='setPhoneNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
                [global::Android.Runtime.Register ("setPhoneNumber", "(Ljava/lang/String;)V", "GetSetPhoneNumber_Ljava_lang_String_Handler")]
                set {
                    // A null value becomes a zero handle, so setPhoneNumber receives a Java null.
                    IntPtr native_phoneNumber = JNIEnv.NewString (value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_phoneNumber);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setPhoneNumber.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        // Frees the string reference even if setPhoneNumber throws.
                        JNIEnv.DeleteLocalRef (native_phoneNumber);
                    }
                }
            }
        }
    }
}
