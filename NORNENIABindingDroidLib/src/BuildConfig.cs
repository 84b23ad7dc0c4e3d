/*
 * Exposes the Java library's build constants (build type, debug flag, package name) as C#
 * constants, and lets managed code create or wrap an instance of that Java class through JNI. The
 * public constructor calls the Java no-argument constructor. The internal constructor adopts an
 * existing Java reference. C# constants are copied into the assemblies that use them, so those
 * assemblies see new values only after they are rebuilt.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar
{
    [Register("com/quavivo/aar/BuildConfig", DoNotGenerateAcw = true)]
    public sealed class BuildConfig: Java.Lang.Object
    {
        [Register("BUILD_TYPE")]
        public const string BuildType = "release";

        [Register("DEBUG")]
        public const bool Debug = false;

        [Register("LIBRARY_PACKAGE_NAME")]
        public const string LibraryPackageName = "com.quavivo.aar";

        /// <summary>
        /// This lookup table serves only this Java class; the class reference and constructor calls
        /// go through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/quavivo/aar/BuildConfig", typeof(BuildConfig));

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

        internal BuildConfig(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe BuildConfig()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            // Skips creation when a Java peer is already attached, so a second Java object is
            // never made for one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // The constructor takes no arguments, so a null argument pointer goes to both steps,
            // and SetHandle takes over the local reference between them.
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }
    }
}
