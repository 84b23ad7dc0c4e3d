/*
 * Wraps the Java class com/quavivo/aar/NORNENIALinkExternalClientUserService and lets SendRequest
 * calls flow both ways. Managed calls go out through the virtual SendRequest to the Java method.
 * When Java calls sendRequest on an object whose managed type overrides it, the runtime uses the
 * handler named in the Register attribute to route the call into n_SendRequest. That method finds
 * the managed peers and calls the override.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Quavivo.Aar;
using Java.Interop;

namespace Com.Quavivo.Aar {
	[global::Android.Runtime.Register ("com/quavivo/aar/NORNENIALinkExternalClientUserService", DoNotGenerateAcw=true)]
	public partial class NORNENIALinkExternalClientUserService : global::Java.Lang.Object {
		/// <summary>
		/// Mirrors the Java string field named sessionExpiredMsg; being const, its text is compiled
		/// into callers.
		/// </summary>
		[global::Android.Runtime.Register ("sessionExpiredMsg")]
		public const string SessionExpiredMsg = (string) "session expired. please try again";

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "MarshalMembers access only public constructors. Users have to consult MarshalMembersAttribute on avoiding trimming problems.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members with 'DynamicallyAccessedMembersAttribute' can cause problems for AOT. Ignorable since MarshalMembers function access only those marked with [Register] attribute.")]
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
		/// Wraps an existing Java instance; the runtime calls it to make a managed peer for a
		/// handle, and transfer says whether this object takes over that reference.
		/// </summary>
		protected NORNENIALinkExternalClientUserService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-managed path, created on first request by the handler
		/// below.
		/// </summary>
		static Delegate? cb_sendRequest_Lcom_quavivo_aar_NORNENIAConfigurations_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in SendRequest's Register attribute;
		/// JNINativeWrapper.CreateDelegate wraps n_SendRequest with the runtime's exception
		/// handling for calls arriving from Java.
		/// </summary>
		static Delegate GetSendRequest_Lcom_quavivo_aar_NORNENIAConfigurations_Handler ()
		{
			if (cb_sendRequest_Lcom_quavivo_aar_NORNENIAConfigurations_ == null)
				cb_sendRequest_Lcom_quavivo_aar_NORNENIAConfigurations_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendRequest_Lcom_quavivo_aar_NORNENIAConfigurations_);
			return cb_sendRequest_Lcom_quavivo_aar_NORNENIAConfigurations_;
		}

		/// <summary>
		/// Both handles use DoNotTransfer because they belong to the calling Java frame; the
		/// null-forgiving operators assume Java passed non-null objects.
		/// </summary>
		static void n_SendRequest_Lcom_quavivo_aar_NORNENIAConfigurations_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configs)
		{
			global::Com.Quavivo.Aar.NORNENIALinkExternalClientUserService __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIALinkExternalClientUserService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Quavivo.Aar.NORNENIAConfigurations configs = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAConfigurations> (native_configs, JniHandleOwnership.DoNotTransfer)!;
			__this.SendRequest (configs);
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/NORNENIALinkExternalClientUserService", typeof (NORNENIALinkExternalClientUserService));

		[Register ("sendRequest", "(Lcom/quavivo/aar/NORNENIAConfigurations;)V", "GetSendRequest_Lcom_quavivo_aar_NORNENIAConfigurations_Handler")]
		public virtual unsafe void SendRequest (global::Com.Quavivo.Aar.NORNENIAConfigurations configs)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (configs == null ? IntPtr.Zero : ((global::Java.Lang.Object) configs).Handle);
				// InvokeVirtualVoidMethod dispatches virtually when this is exactly this class and
				// non-virtually to the Java method when this is a managed subclass, so an override
				// that calls base.SendRequest reaches Java rather than looping back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendRequest.(Lcom/quavivo/aar/NORNENIAConfigurations;)V", this, __args);
			} finally {
				// Keeps configs alive until the Java call returns, so its handle is not released
				// while Java is still using it.
				GC.KeepAlive (configs);
			}
		}
	}
}
