/*
 * Adds the protected handle-wrapping constructor the runtime uses to give an existing Java
 * configuration object a managed peer.
 */
using Android.Runtime;

using Java.Interop;

using System;

namespace Com.Quavivo.Aar
{
    public partial class NORNENIAConfigurations
    {
        protected NORNENIAConfigurations(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
