/*
 * Adds two properties that read and write fields of the Java object directly, without any Java
 * getter or setter method. Each field is found in _members by its name and JNI signature. A read
 * takes over the returned local reference, and a write turns the value into a local reference,
 * stores it and deletes that reference in finally.
 */
using Android.Runtime;

using Java.Interop;

using System;

using Java.Lang;

namespace Com.Quavivo.Aar
{
    public partial class NORNENIALinkExternalClientUserService
    {
        [Android.Runtime.Register("delegate")]
        public NORNENIAWebServiceControl.IPAMWebServiceControlInterface? Delegate {
            get {
                const string __id = "delegate.Lcom/quavivo/aar/NORNENIAWebServiceControl$NORNENIAWebServiceControlInterface;";
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAWebServiceControl.IPAMWebServiceControlInterface>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "delegate.Lcom/quavivo/aar/NORNENIAWebServiceControl$NORNENIAWebServiceControlInterface;";
                // The Java field keeps its own reference to the stored object, so the local one
                // can be deleted once SetValue returns.
                IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try {
                    _members.InstanceFields.SetValue(__id, this, new JniObjectReference(native_value));
                } finally {
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        
        [global::Android.Runtime.Register ("responseInfo")]
        public global::Org.Json.JSONObject? ResponseInfo {
            get {
                // The id joins the Java field name and its type signature with a dot.
                const string __id = "responseInfo.Lorg/json/JSONObject;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "responseInfo.Lorg/json/JSONObject;";
                var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
    }
}
