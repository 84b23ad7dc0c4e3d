/*
 * Exposes a Java enum of media categories to managed code, with three constants, a string value
 * per constant and lookups from strings. Every member goes through the shared _members table,
 * which resolves the Java class, methods and fields from the name-and-signature strings written
 * beside each call. Constants are not stored in C#; each property read fetches the Java static
 * field again. There are two kinds of string lookup: ValueOf and Values are the Java enum's own
 * static methods, while FromString sits on the nested companion object, which must first be
 * fetched through the Companion property.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
    [global::Android.Runtime.Register ("com/twilio/conversations/MediaCategory", DoNotGenerateAcw=true)]
    public sealed class MediaCategory : global::Java.Lang.Enum {
        /// <summary>
        /// The single lookup table for this Java class. It resolves and caches method and field IDs
        /// from the name-and-signature strings used below, so a wrong signature string shows up
        /// when that member is called, not when the class loads.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/MediaCategory", typeof (MediaCategory));

        /// <summary>
        /// Raw JNI class reference for other binding code in the assembly; it belongs to the peer
        /// type held by _members and is not to be deleted by callers.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// JniPeerMembers, ThresholdClass and ThresholdType let the Java.Lang.Object base reach
        /// this class's JNI metadata; all three read _members, so they cannot disagree.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Only wraps an existing Java enum reference, as GetObject does in the members below; the
        /// constructor is internal, so outside code has no way to create a new category.
        /// </summary>
        internal MediaCategory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public unsafe string Value {
            [Register ("getValue", "()Ljava/lang/String;", "")]
            get {
                // getValue is called nonvirtually because the class is sealed and nothing can
                // override it; TransferLocalRef lets GetString free the returned Java string after
                // converting it.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getValue.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Standard Java enum valueOf, which matches constant names such as BODY; a name that no
        /// constant has makes the Java call throw.
        /// </summary>
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/MediaCategory;", "")]
        public static unsafe MediaCategory ValueOf (string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                // One argument slot on the stack, valid only for this call; the string reference
                // it carries is released in finally.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/MediaCategory;", __args);
                // GetObject wraps the returned reference and, with TransferLocalRef, takes
                // ownership of that local reference.
                return global::Java.Lang.Object.GetObject<MediaCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        [Register ("values", "()[Lcom/twilio/conversations/MediaCategory;", "")]
        public static unsafe MediaCategory[] Values ()
        {
            // Converts the Java array returned by values into a managed MediaCategory array and
            // frees the array's local reference.
            return (MediaCategory[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/twilio/conversations/MediaCategory;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (MediaCategory));
        }
        /// <summary>
        /// Wraps the companion object exposed through the static Companion property; FromString is
        /// an instance method, so it is called as MediaCategory.Companion.FromString(text).
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/MediaCategory$Companion", DoNotGenerateAcw=true)]
        public sealed class CompanionStatic : global::Java.Lang.Object {
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/MediaCategory$Companion", typeof (CompanionStatic));
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            internal CompanionStatic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            [Register ("fromString", "(Ljava/lang/String;)Lcom/twilio/conversations/MediaCategory;", "")]
            public unsafe MediaCategory FromString (string value)
            {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    // Nonvirtual call on the companion instance; the string argument is released
                    // in finally whether or not Java throws.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromString.(Ljava/lang/String;)Lcom/twilio/conversations/MediaCategory;", this, __args);
                    return global::Java.Lang.Object.GetObject<MediaCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

        }
        /// <summary>
        /// Body, History and Media each read their Java static field on every access and wrap the
        /// result, so the same constant is fetched from Java each time.
        /// </summary>
        [Register ("BODY")]
        public static MediaCategory Body => Java.Lang.Object.GetObject<MediaCategory>(_members.StaticFields.GetObjectValue("BODY.Lcom/twilio/conversations/MediaCategory;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Fetches the companion instance that FromString has to be invoked on.
        /// </summary>
        [Register ("Companion")]
        public static CompanionStatic Companion => Java.Lang.Object.GetObject<CompanionStatic>(_members.StaticFields.GetObjectValue("Companion.Lcom/twilio/conversations/MediaCategory$Companion;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);

        [Register ("HISTORY")]
        public static MediaCategory History => Java.Lang.Object.GetObject<MediaCategory>(_members.StaticFields.GetObjectValue("HISTORY.Lcom/twilio/conversations/MediaCategory;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);

        [Register ("MEDIA")]
        public static MediaCategory Media => Java.Lang.Object.GetObject<MediaCategory>(_members.StaticFields.GetObjectValue("MEDIA.Lcom/twilio/conversations/MediaCategory;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);

    }
}
