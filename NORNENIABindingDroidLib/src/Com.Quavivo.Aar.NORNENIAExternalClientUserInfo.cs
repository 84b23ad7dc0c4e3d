/*
 * Wraps the Java class com/quavivo/aar/NORNENIAExternalClientUserInfo, letting managed code build
 * a user record from eight strings or have the Java side parse one from a JSONObject. The
 * constructors create and attach a Java object the same way as the configuration wrapper. The
 * static factory calls a Java static method and wraps whatever object it returns, and both paths
 * go through the shared _members table.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Quavivo.Aar;
using Java.Interop;

namespace Com.Quavivo.Aar {
	[global::Android.Runtime.Register ("com/quavivo/aar/NORNENIAExternalClientUserInfo", DoNotGenerateAcw=true)]
	public partial class NORNENIAExternalClientUserInfo : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle read from _members; it hides the inherited class_ref so that uses
		/// inside this class get this Java class.
		/// </summary>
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
		/// Shared member table binding the JNI class name to this type; the constructors, the
		/// factory and the overrides above all look up Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/NORNENIAExternalClientUserInfo", typeof (NORNENIAExternalClientUserInfo));

		/// <summary>
		/// No-argument form: null is passed for the argument pointer, and the Handle check skips
		/// creation when the runtime is attaching this peer to an existing Java object.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe NORNENIAExternalClientUserInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		/// <summary>
		/// Eight String slots in the order employerID, uniqueUserID, employeeID, firstName,
		/// lastName, phoneNumber, email, userType, matching the eight entries of the signature;
		/// employerID is the one parameter not marked nullable.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe NORNENIAExternalClientUserInfo (string employerID, string? uniqueUserID, string? employeeID, string? firstName, string? lastName, string? phoneNumber, string? email, string? userType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each NewString makes a local reference that the finally block frees, so the eight
			// references are held only for the span of the Java constructor call.
			IntPtr native_employerID = global::Android.Runtime.JNIEnv.NewString (employerID);
			IntPtr native_uniqueUserID = global::Android.Runtime.JNIEnv.NewString (uniqueUserID);
			IntPtr native_employeeID = global::Android.Runtime.JNIEnv.NewString (employeeID);
			IntPtr native_firstName = global::Android.Runtime.JNIEnv.NewString (firstName);
			IntPtr native_lastName = global::Android.Runtime.JNIEnv.NewString (lastName);
			IntPtr native_phoneNumber = global::Android.Runtime.JNIEnv.NewString (phoneNumber);
			IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
			IntPtr native_userType = global::Android.Runtime.JNIEnv.NewString (userType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (native_employerID);
				__args [1] = new JniArgumentValue (native_uniqueUserID);
				__args [2] = new JniArgumentValue (native_employeeID);
				__args [3] = new JniArgumentValue (native_firstName);
				__args [4] = new JniArgumentValue (native_lastName);
				__args [5] = new JniArgumentValue (native_phoneNumber);
				__args [6] = new JniArgumentValue (native_email);
				__args [7] = new JniArgumentValue (native_userType);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_employerID);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uniqueUserID);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_employeeID);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_firstName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lastName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_phoneNumber);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userType);
			}
		}


		/// <summary>
		/// Calls the Java static method clientUserInfoFromJson and returns its result as a managed
		/// wrapper; a Java null result comes back as null, as the nullable return type allows.
		/// </summary>
		[Register ("clientUserInfoFromJson", "(Lorg/json/JSONObject;)Lcom/quavivo/aar/NORNENIAExternalClientUserInfo;", "")]
		public static unsafe global::Com.Quavivo.Aar.NORNENIAExternalClientUserInfo? ClientUserInfoFromJson (global::Org.Json.JSONObject userInfo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null userInfo is sent as a zero handle, which Java sees as null; otherwise the
				// wrapper's existing handle is passed without making a new reference.
				__args [0] = new JniArgumentValue (userInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) userInfo).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("clientUserInfoFromJson.(Lorg/json/JSONObject;)Lcom/quavivo/aar/NORNENIAExternalClientUserInfo;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so it is not
				// deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIAExternalClientUserInfo> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps userInfo reachable until the Java call has returned; once its Handle has
				// been read, nothing else stops the collector from finalising it and releasing
				// that handle mid-call.
				GC.KeepAlive (userInfo);
			}
		}
	}
}
