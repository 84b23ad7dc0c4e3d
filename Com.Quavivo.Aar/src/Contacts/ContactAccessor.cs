/*
 * Declares the managed peer type for the Java class com/quavivo/aar/Contacts/ContactAccessor and
 * sets up the JNI member lookup that every method and field wrapper in the class shares. The two
 * constructors cover the two ways a peer comes to exist: wrapping a Java reference that already
 * exists, or creating a new Java object for a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Quavivo.Aar.Contacts
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']"
    [global::Android.Runtime.Register("com/quavivo/aar/Contacts/ContactAccessor", DoNotGenerateAcw=true)]
    public abstract partial class ContactAccessor : global::Java.Lang.Object
    {
        /// <summary>
        /// Binds the JNI class name to this type. Every method and field lookup in the class goes
        /// through it, so the name must match the Java class path.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/quavivo/aar/Contacts/ContactAccessor", typeof(ContactAccessor));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning the static _members lets the base-class machinery find this class's method and
        /// field IDs.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java object already exists. transfer says whether this peer takes over the
        /// given reference or leaves it with the caller.
        /// </summary>
        protected ContactAccessor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/constructor[@name='ContactAccessor' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe ContactAccessor() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the peer is already bound to a Java object, and creating
            // another here would leave two.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = null;
                // GetType() gives the runtime subclass, since ContactAccessor is abstract.
                // StartCreateInstance makes the Java object for that type, SetHandle takes over
                // its local reference, and FinishCreateInstance then runs the no-argument Java
                // constructor.
                var __rm = _members.InstanceMethods.StartCreateInstance("()V", GetType(), __args);
                SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }


    }
}
