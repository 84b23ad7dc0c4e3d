/*
 * Binds a Java logging class over JNI so managed code can check which levels are enabled, log at
 * several levels, and read or set a global level. Static members reach the Java class directly or
 * through its Companion object. Instance methods run on a Logger that GetLogger wraps. Every call
 * resolves a "name.signature" string through the shared _members table. String arguments become
 * JNI local references that finally blocks free, and Throwable arguments are kept alive with
 * GC.KeepAlive until the Java call returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Util {
    [Register("com/twilio/util/Logger", DoNotGenerateAcw = true)]
    public sealed class Logger : Java.Lang.Object {
        /// <summary>
        /// Level constants are copied into callers at compile time, so each value must equal the
        /// Java static field named in its Register attribute, or managed and Java code will
        /// disagree.
        /// </summary>
        [Register("ASSERT")]
        public const int Assert = 7;
        [Register("DEBUG")]
        public const int Debug = 3;
        [Register("ERROR")]
        public const int Error = 6;
        [Register("INHERIT")]
        public const int Inherit = 9;
        [Register("SILENT")]
        public const int Silent = 8;
        [Register("VERBOSE")]
        public const int Verbose = 2;
        [Register("WARN")]
        public const int Warn = 5;

        /// <summary>
        /// One lookup table serves the whole Java class. Methods and fields are resolved through it
        /// by their "name.signature" strings, so a mistyped signature only shows up when that
        /// member is first called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/util/Logger", typeof(Logger));

        [Register("Companion")]
        public static CompanionStatic Companion {
            get {
                // Reads the Java static Companion field on every access. TransferLocalRef hands
                // the returned local reference to the wrapper that GetObject produces, so nothing
                // here has to delete it.
                var reference = _members.StaticFields.GetObjectValue("Companion.Lcom/twilio/util/Logger$Companion;");
                return GetObject<CompanionStatic>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the same _members table.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this binding stands for.
        /// </summary>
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
        /// The runtime uses this constructor to wrap an existing Java reference, and transfer says
        /// whether the wrapper takes over that reference. Callers outside this assembly cannot
        /// construct a Logger and get one from GetLogger instead.
        /// </summary>
        internal Logger(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        /// <summary>
        /// Each Is...Enabled getter makes a fresh nonvirtual JNI call with no arguments, so its
        /// result comes from the Java object each time rather than from any managed cached value.
        /// </summary>
        public unsafe bool IsDebugEnabled {
            [Register("isDebugEnabled", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isDebugEnabled.()Z", this, null); }
        }

        public unsafe bool IsErrorEnabled {
            [Register("isErrorEnabled", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isErrorEnabled.()Z", this, null); }
        }

        public unsafe bool IsInfoEnabled {
            [Register("isInfoEnabled", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isInfoEnabled.()Z", this, null); }
        }

        public unsafe bool IsVerboseEnabled {
            [Register("isVerboseEnabled", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isVerboseEnabled.()Z", this, null); }
        }

        public unsafe bool IsWarnEnabled {
            [Register("isWarnEnabled", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isWarnEnabled.()Z", this, null); }
        }

        /// <summary>
        /// The static level is read and written through the Java class's static getLogLevel and
        /// setLogLevel methods. The companion object's LogLevel property reaches methods with the
        /// same names on the Companion instance.
        /// </summary>
        public static unsafe int LogLevel {
            [Register("getLogLevel", "()I", "")]
            get {
                return _members.StaticMethods.InvokeInt32Method("getLogLevel.()I", null);
            }
            [Register("setLogLevel", "(I)V", "")]
            set {
                // The setter packs the int into a one-slot argument array on the stack, which
                // lives only for this call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod("setLogLevel.(I)V", args);
            }
        }

        /// <summary>
        /// Shared path for the overloads that take only a message. The id must be a
        /// "name.signature" whose only parameter is a String, since exactly one argument is passed.
        /// The Java string is deleted in finally, so the local reference is freed even if the Java
        /// call throws.
        /// </summary>
        unsafe void InvokeWithMessage(string id, string msg) {
            IntPtr native_msg = JNIEnv.NewString(msg);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_msg);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(id, this, args);
            } finally {
                JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        /// <summary>
        /// Variant for a message plus a Throwable, where a null t is sent as a zero handle that
        /// Java sees as null. GC.KeepAlive keeps t's wrapper reachable until after the call, so its
        /// handle stays valid while Java uses it.
        /// </summary>
        unsafe void InvokeWithMessage(string id, string msg, Java.Lang.Throwable t) {
            IntPtr native_msg = JNIEnv.NewString(msg);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_msg);
                args[1] = new JniArgumentValue(t == null ? IntPtr.Zero : t.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(id, this, args);
            } finally {
                JNIEnv.DeleteLocalRef(native_msg);
                GC.KeepAlive(t);
            }
        }

        /// <summary>
        /// Each log method forwards a method name and a JNI signature, and the signature picks the
        /// Java overload. For example, D(msg, t) reaches d(String, Throwable) while D(msg) reaches
        /// d(String).
        /// </summary>
        [Register("d", "(Ljava/lang/String;)V", "")]
        public void D(string msg) {
            InvokeWithMessage("d.(Ljava/lang/String;)V", msg);
        }

        [Register("d", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public void D(string msg, Java.Lang.Throwable t) {
            InvokeWithMessage("d.(Ljava/lang/String;Ljava/lang/Throwable;)V", msg, t);
        }

        [Register("e", "(Ljava/lang/String;)V", "")]
        public void E(string msg) {
            InvokeWithMessage("e.(Ljava/lang/String;)V", msg);
        }

        [Register("e", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public void E(string msg, Java.Lang.Throwable t) {
            InvokeWithMessage("e.(Ljava/lang/String;Ljava/lang/Throwable;)V", msg, t);
        }

        /// <summary>
        /// This overload has no message, so it builds its single argument itself instead of going
        /// through InvokeWithMessage, and it only has to keep t alive.
        /// </summary>
        [Register("e", "(Ljava/lang/Throwable;)V", "")]
        public unsafe void E(Java.Lang.Throwable t) {
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(t == null ? IntPtr.Zero : t.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("e.(Ljava/lang/Throwable;)V", this, args);
            } finally {
                GC.KeepAlive(t);
            }
        }

        /// <summary>
        /// Static factory. The name becomes a Java string that finally frees, and the returned
        /// Logger reference goes to GetObject with TransferLocalRef so the wrapper owns it.
        /// </summary>
        [Register("getLogger", "(Ljava/lang/String;)Lcom/twilio/util/Logger;", "")]
        public static unsafe Logger GetLogger(string name) {
            IntPtr native_name = JNIEnv.NewString(name);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_name);
                var result = _members.StaticMethods.InvokeObjectMethod("getLogger.(Ljava/lang/String;)Lcom/twilio/util/Logger;", args);
                return GetObject<Logger>(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        [Register("i", "(Ljava/lang/String;)V", "")]
        public void I(string msg) {
            InvokeWithMessage("i.(Ljava/lang/String;)V", msg);
        }

        [Register("i", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public void I(string msg, Java.Lang.Throwable t) {
            InvokeWithMessage("i.(Ljava/lang/String;Ljava/lang/Throwable;)V", msg, t);
        }

        [Register("info", "(Ljava/lang/String;)V", "")]
        public void Info(string msg) {
            InvokeWithMessage("info.(Ljava/lang/String;)V", msg);
        }

        [Register("info", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public void Info(string msg, Java.Lang.Throwable t) {
            InvokeWithMessage("info.(Ljava/lang/String;Ljava/lang/Throwable;)V", msg, t);
        }

        [Register("v", "(Ljava/lang/String;)V", "")]
        public void V(string msg) {
            InvokeWithMessage("v.(Ljava/lang/String;)V", msg);
        }

        [Register("v", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public void V(string msg, Java.Lang.Throwable t) {
            InvokeWithMessage("v.(Ljava/lang/String;Ljava/lang/Throwable;)V", msg, t);
        }

        [Register("w", "(Ljava/lang/String;)V", "")]
        public void W(string msg) {
            InvokeWithMessage("w.(Ljava/lang/String;)V", msg);
        }

        [Register("w", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public void W(string msg, Java.Lang.Throwable t) {
            InvokeWithMessage("w.(Ljava/lang/String;Ljava/lang/Throwable;)V", msg, t);
        }

        /// <summary>
        /// Wraps the Java Logger$Companion instance returned by Logger.Companion. Its instance
        /// members call getLogLevel, setLogLevel and getLogger on that object, not on the Logger
        /// class.
        /// </summary>
        [Register("com/twilio/util/Logger$Companion", DoNotGenerateAcw = true)]
        public sealed class CompanionStatic : Java.Lang.Object {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/util/Logger$Companion", typeof(CompanionStatic));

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

            /// <summary>
            /// Read and written through nonvirtual instance calls on this companion object, with
            /// the setter passing the new level as its only argument.
            /// </summary>
            public unsafe int LogLevel {
                [Register("getLogLevel", "()I", "")]
                get {
                    return _members.InstanceMethods.InvokeNonvirtualInt32Method("getLogLevel.()I", this, null);
                }
                [Register("setLogLevel", "(I)V", "")]
                set {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setLogLevel.(I)V", this, args);
                }
            }

            /// <summary>
            /// Follows the same string conversion and ownership rules as the static
            /// Logger.GetLogger, but is invoked on the companion instance.
            /// </summary>
            [Register("getLogger", "(Ljava/lang/String;)Lcom/twilio/util/Logger;", "")]
            public unsafe Logger GetLogger(string name) {
                IntPtr native_name = JNIEnv.NewString(name);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_name);
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getLogger.(Ljava/lang/String;)Lcom/twilio/util/Logger;", this, args);
                    return GetObject<Logger>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }
        }
    }
}
