/*
 * Adds the protected handle-wrapping constructor the runtime uses to give an existing Java user
 * info object a managed peer.
 */
using Android.Runtime;

using Java.Interop;

using System;

namespace Com.Quavivo.Aar
{
    public partial class NORNENIAExternalClientUserInfo
    {
        protected NORNENIAExternalClientUserInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
