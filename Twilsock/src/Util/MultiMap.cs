/*
 * Binds a Java map from each key to a set of values. Get returns the Java set for a key, wrapped
 * as a managed ICollection. PutAll passes a key with a collection of values, and Set passes a
 * single key and value. Each method turns its arguments into JNI local references and makes one
 * nonvirtual call on the Java object. It then deletes those references and keeps the managed
 * arguments alive until the call has returned.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Util {
    /// <summary>
    /// JavaTypeParameters records the Java type parameters K and V. The managed class is not
    /// generic, so keys and values are typed as Java.Lang.Object and the compiler cannot check that
    /// they match.
    /// </summary>
    [Register("com/twilio/util/MultiMap", DoNotGenerateAcw = true)]
    [JavaTypeParameters(new string[] { "K", "V" })]
    public sealed class MultiMap : Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/util/MultiMap", typeof(MultiMap));

        [Register("Companion")]
        public static CompanionStatic Companion {
            get {
                // Reads the static Companion field on each access and hands the local reference to
                // the wrapper through TransferLocalRef.
                var reference = _members.StaticFields.GetObjectValue("Companion.Lcom/twilio/util/MultiMap$Companion;");
                return GetObject<CompanionStatic>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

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

        // The constructor is internal, so managed callers get instances by wrapping Java
        // references rather than constructing them.
        internal MultiMap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register("get", "(Ljava/lang/Object;)Ljava/util/Set;", "")]
        public unsafe ICollection Get(Java.Lang.Object key) {
            // The key becomes a local JNI reference, which the finally block deletes whether or
            // not the Java call throws.
            IntPtr native_key = JNIEnv.ToLocalJniHandle(key);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_key);
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("get.(Ljava/lang/Object;)Ljava/util/Set;", this, args);
                // JavaSet wraps the returned Java set and takes over its local reference, so reads
                // from the returned collection go back through JNI to that set.
                return JavaSet.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(native_key);
                GC.KeepAlive(key);
            }
        }

        [Register("putAll", "(Ljava/lang/Object;Ljava/util/Collection;)V", "")]
        public unsafe void PutAll(Java.Lang.Object key, ICollection values) {
            IntPtr native_key = JNIEnv.ToLocalJniHandle(key);
            // JavaCollection turns the managed ICollection into a Java collection local reference,
            // which is deleted together with the key below.
            IntPtr native_values = JavaCollection.ToLocalJniHandle(values);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_key);
                args[1] = new JniArgumentValue(native_values);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("putAll.(Ljava/lang/Object;Ljava/util/Collection;)V", this, args);
            } finally {
                JNIEnv.DeleteLocalRef(native_key);
                JNIEnv.DeleteLocalRef(native_values);
                // KeepAlive on both managed arguments stops the collector from finalizing their
                // wrappers, which could release the handles, before Java has finished with them.
                GC.KeepAlive(key);
                GC.KeepAlive(values);
            }
        }

        // Works like PutAll but with one value, and both arguments follow the same local reference
        // and KeepAlive rules.
        [Register("set", "(Ljava/lang/Object;Ljava/lang/Object;)V", "")]
        public unsafe void Set(Java.Lang.Object key, Java.Lang.Object value) {
            IntPtr native_key = JNIEnv.ToLocalJniHandle(key);
            IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_key);
                args[1] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("set.(Ljava/lang/Object;Ljava/lang/Object;)V", this, args);
            } finally {
                JNIEnv.DeleteLocalRef(native_key);
                JNIEnv.DeleteLocalRef(native_value);
                GC.KeepAlive(key);
                GC.KeepAlive(value);
            }
        }

        // Wraps the Java MultiMap$Companion object, which has only the binding plumbing and no
        // callable members of its own.
        [Register("com/twilio/util/MultiMap$Companion", DoNotGenerateAcw = true)]
        public sealed class CompanionStatic : Java.Lang.Object {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/util/MultiMap$Companion", typeof(CompanionStatic));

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

            internal CompanionStatic(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
            }
        }
    }
}
