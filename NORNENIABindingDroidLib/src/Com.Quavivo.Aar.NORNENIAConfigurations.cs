/*
 * Wraps the Java class com/quavivo/aar/NORNENIAConfigurations so managed code can create instances
 * of it and read its environment name constants. Every constructor follows the same path. It skips
 * work if a Java object is already attached, turns each string argument into a JNI local reference
 * and packs any arguments into a stack array in the order of the JNI signature. It then creates
 * the Java object through the shared _members table, takes over its handle and frees the string
 * references. The static _members table is the one piece of state all members share, and the class
 * handle and threshold properties read from it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Quavivo.Aar;
using Java.Interop;

namespace Com.Quavivo.Aar {
	[global::Android.Runtime.Register ("com/quavivo/aar/NORNENIAConfigurations", DoNotGenerateAcw=true)]
	public partial class NORNENIAConfigurations : global::Java.Lang.Object {
		/// <summary>
		/// Each constant mirrors a static field of the Java class, named in its Register attribute;
		/// being const, the value is copied into every calling assembly at build time, so a change
		/// here needs those callers rebuilt.
		/// </summary>
		[Register ("Briravan_Production_Env")]
		public const string BriravanProductionEnv = (string) "briravan_prod";

		[Register ("Briravan_Stage_Env")]
		public const string BriravanStageEnv = (string) "briravan_stag";

		[Register ("Zallaria_Production_Env")]
		public const string ZallariaProductionEnv = (string) "zallaria_prod";

		[Register ("Zallaria_Stage_Env")]
		public const string ZallariaStageEnv = (string) "zallaria_stag";

		/// <summary>
		/// ProductionEnv and StagingEnv carry no prefix, unlike the other eight constants; like
		/// every pair here, one ends in prod and the other in stag.
		/// </summary>
		[Register ("Production_Env")]
		public const string ProductionEnv = (string) "prod";

		[Register ("Staging_Env")]
		public const string StagingEnv = (string) "stag";

		[Register ("Fenbero_Production_Env")]
		public const string FenberoProductionEnv = (string) "fenbero_prod";

		[Register ("Fenbero_Stage_Env")]
		public const string FenberoStageEnv = (string) "fenbero_stag";

		[Register ("Obmetro_Production_Env")]
		public const string ObmetroProductionEnv = (string) "obmetro_prod";

		[Register ("Obmetro_Stage_Env")]
		public const string ObmetroStageEnv = (string) "obmetro_stag";

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members table; new hides the
		/// inherited class_ref, so uses inside this class get this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the Java.Lang.Object base, which looks up this class's
		/// Java fields and methods through it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "MarshalMembers access only public constructors. Users have to consult MarshalMembersAttribute on avoiding trimming problems.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members with 'DynamicallyAccessedMembersAttribute' can cause problems for AOT. Ignorable since MarshalMembers function access only those marked with [Register] attribute.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle to the base class, the same value class_ref returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, here NORNENIAConfigurations, as the
		/// base class's threshold type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once, when the class is first initialised; it binds the JNI class name to this
		/// managed type, and every constructor and property in this class looks up Java members
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/NORNENIAConfigurations", typeof (NORNENIAConfigurations));

		/// <summary>
		/// Creates a Java instance through its no-argument constructor; null is passed as the
		/// argument pointer because the signature ()V takes none.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe NORNENIAConfigurations () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the Java object was created first and the runtime is
			// attaching this managed peer to it; returning here keeps a second Java object from
			// being made.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance makes the Java object for GetType(), which may be a managed
			// subclass, and SetHandle takes over the returned local reference;
			// FinishCreateInstance receives this, so it runs only after the handle is set, and the
			// three calls must stay in this order.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Signature (Ljava/lang/String;ZZ)V means one String then two booleans, so the three slots
		/// are title, navBarShown and loggingEnabled in that order; swapping the two booleans would
		/// still compile but set the wrong Java flags.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;ZZ)V", "")]
		public unsafe NORNENIAConfigurations (string? navBarTitle, bool navBarShown, bool loggingEnabled) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// NewString makes a JNI local reference; the finally block below deletes it whether or
			// not construction throws, so repeated calls do not fill the JNI local reference
			// table.
			IntPtr native_navBarTitle = global::Android.Runtime.JNIEnv.NewString (navBarTitle);
			try {
				// stackalloc puts the argument array on this method's stack, so it needs no
				// freeing and is gone when the constructor returns; its length must equal the
				// number of parameters in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_navBarTitle);
				__args [1] = new JniArgumentValue (navBarShown);
				__args [2] = new JniArgumentValue (loggingEnabled);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ZZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ZZ)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_navBarTitle);
			}
		}

		/// <summary>
		/// Same as the three-argument form with navBarDarkTheme inserted as the third slot,
		/// matching the ZZZ in the signature: title, navBarShown, navBarDarkTheme, loggingEnabled.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;ZZZ)V", "")]
		public unsafe NORNENIAConfigurations (string? navBarTitle, bool navBarShown, bool navBarDarkTheme, bool loggingEnabled) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_navBarTitle = global::Android.Runtime.JNIEnv.NewString (navBarTitle);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_navBarTitle);
				__args [1] = new JniArgumentValue (navBarShown);
				__args [2] = new JniArgumentValue (navBarDarkTheme);
				__args [3] = new JniArgumentValue (loggingEnabled);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ZZZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ZZZ)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_navBarTitle);
			}
		}

		/// <summary>
		/// Takes only the environment and client credentials; environmentType is the one parameter
		/// not marked nullable, and all three strings become local references that are released
		/// together in the finally block.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe NORNENIAConfigurations (string environmentType, string? clientID, string? clientSecret) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_environmentType = global::Android.Runtime.JNIEnv.NewString (environmentType);
			IntPtr native_clientID = global::Android.Runtime.JNIEnv.NewString (clientID);
			IntPtr native_clientSecret = global::Android.Runtime.JNIEnv.NewString (clientSecret);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_environmentType);
				__args [1] = new JniArgumentValue (native_clientID);
				__args [2] = new JniArgumentValue (native_clientSecret);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_environmentType);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientID);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientSecret);
			}
		}

		/// <summary>
		/// Adds loggingEnabled as a fourth slot; only the strings get local references, because a
		/// bool is carried by value inside JniArgumentValue and leaves nothing to delete.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", "")]
		public unsafe NORNENIAConfigurations (string environmentType, string? clientID, string? clientSecret, bool loggingEnabled) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_environmentType = global::Android.Runtime.JNIEnv.NewString (environmentType);
			IntPtr native_clientID = global::Android.Runtime.JNIEnv.NewString (clientID);
			IntPtr native_clientSecret = global::Android.Runtime.JNIEnv.NewString (clientSecret);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_environmentType);
				__args [1] = new JniArgumentValue (native_clientID);
				__args [2] = new JniArgumentValue (native_clientSecret);
				__args [3] = new JniArgumentValue (loggingEnabled);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_environmentType);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientID);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientSecret);
			}
		}

		/// <summary>
		/// Six slots: four strings (environment, client ID, client secret, navigation bar title)
		/// then two booleans, following the signature's four String entries and its ZZ.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZ)V", "")]
		public unsafe NORNENIAConfigurations (string environmentType, string? clientID, string? clientSecret, string? navBarTitle, bool navBarShown, bool loggingEnabled) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_environmentType = global::Android.Runtime.JNIEnv.NewString (environmentType);
			IntPtr native_clientID = global::Android.Runtime.JNIEnv.NewString (clientID);
			IntPtr native_clientSecret = global::Android.Runtime.JNIEnv.NewString (clientSecret);
			IntPtr native_navBarTitle = global::Android.Runtime.JNIEnv.NewString (navBarTitle);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_environmentType);
				__args [1] = new JniArgumentValue (native_clientID);
				__args [2] = new JniArgumentValue (native_clientSecret);
				__args [3] = new JniArgumentValue (native_navBarTitle);
				__args [4] = new JniArgumentValue (navBarShown);
				__args [5] = new JniArgumentValue (loggingEnabled);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZ)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_environmentType);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientID);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientSecret);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_navBarTitle);
			}
		}

		/// <summary>
		/// Seven slots, the six-argument form plus navBarDarkTheme at index 5 before loggingEnabled
		/// at index 6; the signature ends in ZZZ to match.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)V", "")]
		public unsafe NORNENIAConfigurations (string environmentType, string? clientID, string? clientSecret, string? navBarTitle, bool navBarShown, bool navBarDarkTheme, bool loggingEnabled) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_environmentType = global::Android.Runtime.JNIEnv.NewString (environmentType);
			IntPtr native_clientID = global::Android.Runtime.JNIEnv.NewString (clientID);
			IntPtr native_clientSecret = global::Android.Runtime.JNIEnv.NewString (clientSecret);
			IntPtr native_navBarTitle = global::Android.Runtime.JNIEnv.NewString (navBarTitle);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_environmentType);
				__args [1] = new JniArgumentValue (native_clientID);
				__args [2] = new JniArgumentValue (native_clientSecret);
				__args [3] = new JniArgumentValue (native_navBarTitle);
				__args [4] = new JniArgumentValue (navBarShown);
				__args [5] = new JniArgumentValue (navBarDarkTheme);
				__args [6] = new JniArgumentValue (loggingEnabled);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_environmentType);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientID);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientSecret);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_navBarTitle);
			}
		}

		/// <summary>
		/// Largest form: six strings at indexes 0 to 5, with apiKey first and environmentType
		/// second, then the three booleans at 6 to 8; environmentType stays non-nullable, and
		/// apiKey and deviceType are optional like the other strings.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)V", "")]
		public unsafe NORNENIAConfigurations (string? apiKey, string environmentType, string? clientID, string? clientSecret, string? deviceType, string? navBarTitle, bool navBarShown, bool navBarDarkTheme, bool loggingEnabled) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_apiKey = global::Android.Runtime.JNIEnv.NewString (apiKey);
			IntPtr native_environmentType = global::Android.Runtime.JNIEnv.NewString (environmentType);
			IntPtr native_clientID = global::Android.Runtime.JNIEnv.NewString (clientID);
			IntPtr native_clientSecret = global::Android.Runtime.JNIEnv.NewString (clientSecret);
			IntPtr native_deviceType = global::Android.Runtime.JNIEnv.NewString (deviceType);
			IntPtr native_navBarTitle = global::Android.Runtime.JNIEnv.NewString (navBarTitle);
			try {
				// Nine slots, one per parameter, in the same order as the nine type entries of the
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (native_apiKey);
				__args [1] = new JniArgumentValue (native_environmentType);
				__args [2] = new JniArgumentValue (native_clientID);
				__args [3] = new JniArgumentValue (native_clientSecret);
				__args [4] = new JniArgumentValue (native_deviceType);
				__args [5] = new JniArgumentValue (native_navBarTitle);
				__args [6] = new JniArgumentValue (navBarShown);
				__args [7] = new JniArgumentValue (navBarDarkTheme);
				__args [8] = new JniArgumentValue (loggingEnabled);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)V", this, __args);
			} finally {
				// Six local references are freed here, one per string slot; the booleans need
				// none.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apiKey);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_environmentType);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientID);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientSecret);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_deviceType);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_navBarTitle);
			}
		}
	}
}
