/*
 * Exposes a Java class and its nested callback interface to .NET through JNI, so managed code can
 * create the Java object, call its three instance methods and read or write its delegate field.
 * Every managed member looks up its Java counterpart by a name-plus-signature string in a static
 * peer-members table and invokes it there. The static n_ functions and their lazily cached
 * delegates are the reverse path, letting Java calls reach managed overrides and managed
 * implementations of the interface. The nested invoker wraps Java objects that implement the
 * interface, caching their concrete class as a global reference and turning managed strings into
 * JNI local references for each call.
 */
using Android.Runtime;
using System;
using Java.Interop;
using Java.Lang;

namespace Com.Quavivo.Aar {
	/// <summary>
	/// DoNotGenerateAcw tells the build not to emit a Java wrapper class for this type, because the
	/// Java class named in Register already exists.
	/// </summary>
	[Register ("com/quavivo/aar/CameraControl", DoNotGenerateAcw=true)]
	public class CameraControl : Java.Lang.Object {
		/// <summary>
		/// These are C# constants, so their values are compiled into every caller; changing one
		/// here does not change the Java side, and callers must be rebuilt to see it.
		/// </summary>
		[Register ("CAMERA_PREVIEW_HEIGHT_DROID12_ABOVE")]
		public const int CameraPreviewHeightDroid12Above = (int) 355;

		[Register ("CAMERA_PREVIEW_HEIGHT_DROID13_ABOVE")]
		public const int CameraPreviewHeightDroid13Above = (int) 580;
		[Register ("CAMERA_PREVIEW_IMAGE")]
		public const int CameraPreviewImage = (int) 502;

		[Register ("CAMERA_PREVIEW_WIDTH_DROID12_ABOVE")]
		public const int CameraPreviewWidthDroid12Above = (int) 595;

		[Register ("CAMERA_PREVIEW_WIDTH_DROID13_ABOVE")]
		public const int CameraPreviewWidthDroid13Above = (int) 900;
		[Register ("PERMISSION_SEND_CAMERA_RQ")]
		public const int PermissionSendCameraRq = (int) 501;

		/// <summary>
		/// No managed backing field exists: each get and set reads or writes the Java instance
		/// field through JNI, so the value is always the one Java currently holds.
		/// </summary>
		[Register ("cameraInterfaceDelegate")]
		public unsafe global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface? CameraInterfaceDelegate {
			get {
				// The id is the field name, a dot, then its JNI type signature; both must match
				// the Java field exactly or the lookup fails at run time.
				const string __id = "cameraInterfaceDelegate.Lcom/quavivo/aar/CameraControl$CameraControlInterface;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands ownership of the local reference returned by
				// GetObjectValue to GetObject, so the caller never deletes it.
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "cameraInterfaceDelegate.Lcom/quavivo/aar/CameraControl$CameraControlInterface;";
				// ToLocalJniHandle makes a fresh local reference for the value; the finally
				// deletes it even if SetValue throws, and once set the Java field keeps its own
				// reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle of this class's Java class. Inside the nested invoker the name class_ref resolves
		/// to the invoker's own instance field instead, which shadows this one.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Generated code.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Generated code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "Generated code.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Generated code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "Generated code.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java instance that already exists; transfer says whether the wrapper
		/// takes ownership of javaReference.
		/// </summary>
		protected CameraControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/quavivo/aar/PASystem;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Generated code.")]
		public unsafe CameraControl (global::Com.Quavivo.Aar.PASystem? targetSystem) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a peer was already attached during construction, so returning
			// here avoids creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/quavivo/aar/PASystem;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null targetSystem is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((targetSystem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) targetSystem).Handle);
				// The managed runtime type is passed so a managed subclass is created through its
				// own Java class; SetHandle runs between the start and finish calls, so the peer
				// already owns its handle when construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps targetSystem reachable until the JNI call that used its raw handle has
				// returned.
				global::System.GC.KeepAlive (targetSystem);
			}
		}
		/// <summary>
		/// Cached once per process and built on first request; the handler name in the Register
		/// attribute below is how the runtime finds this method when it registers natives for
		/// managed subclasses.
		/// </summary>
		static Delegate? cb_checkForPermissions;
		static Delegate GetCheckForPermissionsHandler ()
		{
			if (cb_checkForPermissions == null)
				cb_checkForPermissions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CheckForPermissions);
			return cb_checkForPermissions;
		}

		/// <summary>
		/// Entry point when Java calls checkForPermissions on a managed subclass: resolves the
		/// managed peer without taking ownership of the caller's reference, then calls the virtual
		/// method so the override runs.
		/// </summary>
		static bool n_CheckForPermissions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavivo.Aar.CameraControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CameraControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CheckForPermissions ();
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Generated code.")]
		[Register ("checkForPermissions", "()Z", "GetCheckForPermissionsHandler")]
		public virtual unsafe bool CheckForPermissions ()
		{
			const string __id = "checkForPermissions.()Z";
			try {
				// Null argument pointer because the Java method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_removeCameraView;
		/// <summary>
		/// Same lazy-cache pattern as the permissions handler, for removeCameraView.
		/// </summary>
		static Delegate GetRemoveCameraViewHandler ()
		{
			if (cb_removeCameraView == null)
				cb_removeCameraView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveCameraView);
			return cb_removeCameraView;
		}

		/// <summary>
		/// Java-to-managed path for removeCameraView, dispatching to the virtual RemoveCameraView.
		/// </summary>
		static void n_RemoveCameraView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavivo.Aar.CameraControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CameraControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveCameraView ();
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Generated code.")]
		[Register ("removeCameraView", "()V", "GetRemoveCameraViewHandler")]
		public virtual unsafe void RemoveCameraView ()
		{
			const string __id = "removeCameraView.()V";
			try {
				// Invokes the no-argument void Java method on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_takePhoto;
		/// <summary>
		/// Same lazy-cache pattern, for takePhoto.
		/// </summary>
		static Delegate GetTakePhotoHandler ()
		{
			if (cb_takePhoto == null)
				cb_takePhoto = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TakePhoto);
			return cb_takePhoto;
		}

		/// <summary>
		/// Java-to-managed path for takePhoto, dispatching to the virtual TakePhoto.
		/// </summary>
		static void n_TakePhoto (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavivo.Aar.CameraControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CameraControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TakePhoto ();
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Generated code.")]
		[Register ("takePhoto", "()V", "GetTakePhotoHandler")]
		public virtual unsafe void TakePhoto ()
		{
			const string __id = "takePhoto.()V";
			try {
				// Invokes the no-argument void Java method on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Shared by all members of this class; every __id string above is resolved against it
		/// using the Java class name and managed type given here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/CameraControl", typeof (CameraControl));
		/// <summary>
		/// Wraps a Java object that implements the callback interface when no managed
		/// implementation is behind it; the interface's Register attribute names this type for that
		/// purpose.
		/// </summary>
		[Register ("com/quavivo/aar/CameraControl$CameraControlInterface", DoNotGenerateAcw=true)]
		internal class ICameraControlInterfaceInvoker : global::Java.Lang.Object, ICameraControlInterface {
			/// <summary>
			/// A separate table from the outer class, keyed to the interface's Java name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/CameraControl$CameraControlInterface", typeof (ICameraControlInterfaceInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the instance class_ref, the concrete Java class of the wrapped object,
				// not the outer static property.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class; method IDs are looked up on
			/// it, and this instance owns it and frees it in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the base GetObject so callers get the result typed as the interface.
			/// </summary>
			public static new ICameraControlInterface? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ICameraControlInterface> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor: throws InvalidCastException naming the actual
			/// class if the handle does not implement the interface, so no wrapper ever holds a
			/// mismatched object.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (
						string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.quavivo.aar.CameraControl.CameraControlInterface"));
				return handle;
			}
			/// <summary>
			/// Deletes the global class reference once; zeroing it means a second Dispose skips the
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// After the base takes the handle, the object's class comes back as a local reference,
			/// is promoted to a global one so it outlives the current JNI frame, and the local is
			/// deleted.
			/// </summary>
			public ICameraControlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

		/// <summary>
		/// Reached by name from the interface's Register attribute rather than called directly,
		/// which is why the unused-member warning is switched off around it.
		/// </summary>
		static Delegate? cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDidClickCancel_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DidClickCancel_Ljava_lang_String_Ljava_lang_String_);
			return cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path: resolves the interface peer and converts both jstrings to managed
		/// strings without taking ownership; the ! operators only silence nullable warnings and add
		/// no runtime check.
		/// </summary>
		static void n_DidClickCancel_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DidClickCancel (p0!, p1!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, filled on the first call by looking up didClickCancel on
		/// this object's class_ref.
		/// </summary>
		IntPtr id_didClickCancel_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void DidClickCancel (string? p0, string? p1)
		{
			if (id_didClickCancel_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_didClickCancel_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didClickCancel", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Each NewString creates a local reference that is deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Argument order must match the Java signature: first string, then second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didClickCancel_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Same lazy-cache pattern as didClickCancel, for the three-string failure callback.
		/// </summary>
		static Delegate? cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts all three jstrings before dispatching to the managed DidFailWithError.
		/// </summary>
		static void n_DidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DidFailWithError (p0!, p1!, p2!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the didFailWithError method ID, looked up on first use.
		/// </summary>
		IntPtr id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void DidFailWithError (string? p0, string? p1, string? p2)
		{
			if (id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFailWithError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Three local string references are created here and deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Same lazy-cache pattern, for the photo callback that carries a bitmap and two strings.
		/// </summary>
		static Delegate? cb_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDidFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DidFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_);
			return cb_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_DidFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The bitmap is resolved as a managed peer without taking ownership, as the strings
			// are.
			global::Android.Graphics.Bitmap? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DidFinishTakingPhoto (p0!, p1!, p2!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the didFinishTakingPhoto method ID, looked up on first use.
		/// </summary>
		IntPtr id_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void DidFinishTakingPhoto (global::Android.Graphics.Bitmap? p0, string? p1, string? p2)
		{
			if (id_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFinishTakingPhoto", "(Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V");
			// Only the two strings get new local references; the bitmap passes its existing handle
			// directly, or IntPtr.Zero when null, so only two deletes follow the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		}

		/// <summary>
		/// The third Register argument names the invoker type used to wrap Java instances of this
		/// interface.
		/// </summary>
		[Register ("com/quavivo/aar/CameraControl$CameraControlInterface", "", "Com.Quavivo.Aar.CameraControl/ICameraControlInterfaceInvoker")]
		public interface ICameraControlInterface : IJavaObject, IJavaPeerable {

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Interface methods are assumed to not be trimmable.")]
			[Register ("didClickCancel", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDidClickCancel_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.CameraControl/ICameraControlInterfaceInvoker, ZallaLor")]
			void DidClickCancel (string? p0, string? p1);

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Interface methods are assumed to not be trimmable.")]
			[Register ("didFailWithError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.CameraControl/ICameraControlInterfaceInvoker, ZallaLor")]
			void DidFailWithError (string? p0, string? p1, string? p2);

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Interface methods are assumed to not be trimmable.")]
			[Register ("didFinishTakingPhoto", "(Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.CameraControl/ICameraControlInterfaceInvoker, ZallaLor")]
			void DidFinishTakingPhoto (global::Android.Graphics.Bitmap? p0, string? p1, string? p2);

		}
	}
}
