/*
 * Provides the concrete peer used when Java hands back a ContactAccessor whose class has no
 * managed subclass, so the abstract members get implementations that call Java.
 */
using System;
using Android.Runtime;
using Org.Json;

namespace Com.Quavivo.Aar.Contacts
{
    [global::Android.Runtime.Register("com/quavivo/aar/Contacts/ContactAccessor", DoNotGenerateAcw=true)]
    internal partial class ContactAccessorInvoker : global::Com.Quavivo.Aar.Contacts.ContactAccessor
    {
        /// <summary>
        /// This constructor only wraps an existing reference and never creates a Java object.
        /// </summary>
        public ContactAccessorInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    
        /// <summary>
        /// It names the same Java class but its own managed type, so member lookups resolve against
        /// this invoker.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/quavivo/aar/Contacts/ContactAccessor", typeof (ContactAccessorInvoker));

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
    
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }
    }
}
