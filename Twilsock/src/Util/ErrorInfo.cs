using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Util {
    /// <summary>
    /// Binds com.twilio.util.ErrorInfo, the error that Twilio listeners and callbacks receive
    /// (Twilio.Conversations.Droid's OnError handlers, DralaVan.Modules.Chat's chat listeners). Read-only: Java creates it.
    /// </summary>
    [Register("com/twilio/util/ErrorInfo", DoNotGenerateAcw = true)]
    public class ErrorInfo : Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/util/ErrorInfo", typeof(ErrorInfo));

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

        protected ErrorInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        public virtual unsafe int Code {
            [Register("getCode", "()I", "")]
            get {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getCode.()I", this, null);
            }
        }

        public virtual unsafe string Message {
            [Register("getMessage", "()Ljava/lang/String;", "")]
            get {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getMessage.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public virtual unsafe int Status {
            [Register("getStatus", "()I", "")]
            get {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getStatus.()I", this, null);
            }
        }
    }
}
