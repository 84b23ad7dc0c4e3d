/*
 * Wraps a Java class as a managed peer with no members beyond a no-argument constructor. The
 * static _members table binds the managed type to the Java class name. The overrides below expose
 * that table, so the runtime resolves handles and member ids against it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar.Contacts
{
    [Register("com/quavivo/aar/Contacts/ContactInfoDTO", DoNotGenerateAcw = true)]
    public class ContactInfoDTO : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/quavivo/aar/Contacts/ContactInfoDTO", typeof(ContactInfoDTO));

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
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over the given reference.
        /// </summary>
        protected ContactInfoDTO(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "()V", "")]
        public unsafe ContactInfoDTO() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // A nonzero handle means the Java side started construction and this peer is already
            // bound, so no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }
    }
}
