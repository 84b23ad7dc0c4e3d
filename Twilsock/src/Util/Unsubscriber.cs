/*
 * Binds a Java object whose only action is an unsubscribe call with no arguments. The constructor
 * is internal, so managed callers get instances by wrapping an existing Java reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Util {
    [Register("com/twilio/util/Unsubscriber", DoNotGenerateAcw = true)]
    public sealed class Unsubscriber : Java.Lang.Object {
        /// <summary>
        /// Lookup table for the Java class, through which Unsubscribe resolves "unsubscribe.()V" at
        /// call time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/util/Unsubscriber", typeof(Unsubscriber));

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

        internal Unsubscriber(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        /// <summary>
        /// The call is nonvirtual, so the Java class's own unsubscribe implementation runs. Null is
        /// passed because the method takes no arguments.
        /// </summary>
        [Register("unsubscribe", "()V", "")]
        public unsafe void Unsubscribe() {
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("unsubscribe.()V", this, null);
        }
    }
}
