/*
 * Binds a Java object that exposes proxy settings: host, port, user and password. Each getter
 * makes a fresh nonvirtual JNI call and nothing is cached on the managed side. Values read after
 * Update therefore reflect whatever the Java object then holds.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Util {
    [Register("com/twilio/util/ProxyInfo", DoNotGenerateAcw = true)]
    public sealed class ProxyInfo : Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/util/ProxyInfo", typeof(ProxyInfo));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The constructor is internal, so managed callers receive instances by wrapping an
        /// existing Java reference.
        /// </summary>
        internal ProxyInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        public unsafe string Host {
            [Register("getHost", "()Ljava/lang/String;", "")]
            get {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getHost.()Ljava/lang/String;", this, null);
                // GetString copies the Java string into a managed string and releases the local
                // reference, returning null when the Java method returns null.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string Password {
            [Register("getPassword", "()Ljava/lang/String;", "")]
            get {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getPassword.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe int Port {
            [Register("getPort", "()I", "")]
            get {
                // Port comes back as a primitive int, so no reference needs releasing.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getPort.()I", this, null);
            }
        }

        public unsafe string User {
            [Register("getUser", "()Ljava/lang/String;", "")]
            get {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getUser.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Calls the Java update method with no arguments, and its effects can only be seen by
        /// reading the getters again.
        /// </summary>
        [Register("update", "()V", "")]
        public unsafe void Update() {
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("update.()V", this, null);
        }
    }
}
