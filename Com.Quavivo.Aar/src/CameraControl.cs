/*
 * Wraps a Java camera-control class so managed code can construct it from a PASystem, call its
 * checkForPermissions, removeCameraView and takePhoto methods through JNI, and read or replace its
 * cameraInterfaceDelegate field. The nested interface and its invoker carry the cancel, error and
 * photo-finished callbacks in both directions: Java calls reach managed implementations through
 * the static n_ entry points, and managed calls reach Java implementations through the invoker.
 * Each static handler getter builds its marshalling delegate once and keeps it in a static field.
 * The invoker holds its own global class reference and per-instance method IDs, which Dispose and
 * the lazy lookups manage.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using Java.Security;
using Java.Text;
using Java.Util;

namespace Com.Quavivo.Aar
{
	[Register("com/quavivo/aar/CameraControl", DoNotGenerateAcw = true)]
	public class CameraControl : Java.Lang.Object
	{
		/// <summary>
		/// Compile-time copy of the Java constant named in Register; code compiled against it keeps
		/// 502 even if the Java side changes.
		/// </summary>
		[Register("CAMERA_PREVIEW_IMAGE")]
		public const int CameraPreviewImage = 502;

		[Register("PERMISSION_SEND_CAMERA_RQ")]
		public const int PermissionSendCameraRq = 501;

		/// <summary>
		/// Resolves the Java class and caches member IDs keyed by name and JNI signature, so every
		/// fieldId and methodId string below must match the Java declaration exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/quavivo/aar/CameraControl", typeof(CameraControl));

		/// <summary>
		/// Filled on the first call to the matching handler getter; the static field keeps the
		/// delegate reachable so the native function pointer made from it stays valid.
		/// </summary>
		static Delegate cb_checkForPermissions;
		static Delegate cb_removeCameraView;
		static Delegate cb_takePhoto;

		[Register("cameraInterfaceDelegate")]
		public CameraControl.ICameraControlInterface CameraInterfaceDelegate
		{
			get
			{
				// The text before the first dot is the field name; the rest is its JNI type
				// signature.
				const string fieldId = "cameraInterfaceDelegate.Lcom/quavivo/aar/CameraControl$CameraControlInterface;";
				var fieldValue = _members.InstanceFields.GetObjectValue(fieldId, this);
				// TransferLocalRef hands the local reference returned by GetObjectValue to the
				// wrapper lookup, so it is not deleted here; a null Java field yields a zero
				// handle and a null result.
				return Java.Lang.Object.GetObject<CameraControl.ICameraControlInterface>(fieldValue.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				const string fieldId = "cameraInterfaceDelegate.Lcom/quavivo/aar/CameraControl$CameraControlInterface;";
				// A new local reference, or zero for null; the finally deletes it whether SetValue
				// succeeds or throws, so repeated assignments do not accumulate local references.
				IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(nativeValue));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(nativeValue);
				}
			}
		}

		/// <summary>
		/// Borrowed from _members, so callers must not delete this class reference.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
		/// takes over the reference passed in.
		/// </summary>
		protected CameraControl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Lcom/quavivo/aar/PASystem;)V", "")]
		public unsafe CameraControl(PASystem targetSystem) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string constructorId = "(Lcom/quavivo/aar/PASystem;)V";

			// Handle is already set when the Java object was created first and this managed peer
			// is being attached to it; returning avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try
			{
				JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
				// A null targetSystem is passed to the Java constructor as a null reference.
				arguments[0] = new JniArgumentValue(targetSystem == null ? IntPtr.Zero : targetSystem.Handle);
				// Passing GetType() lets a managed subclass be created as its own Java counterpart
				// class rather than this base class.
				var instance = _members.InstanceMethods.StartCreateInstance(constructorId, GetType(), arguments);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// the managed peer already exists if that constructor calls back into overridden
				// methods.
				SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(constructorId, this, arguments);
			}
			finally
			{
				// Keeps targetSystem reachable until the JNI calls that used its Handle have
				// returned.
				GC.KeepAlive(targetSystem);
			}
		}

		/// <summary>
		/// Named by the connector in the Register attribute below; called when a Java subclass
		/// backed by managed code is registered, and it returns the same delegate on every later
		/// call.
		/// </summary>
		static Delegate GetCheckForPermissionsHandler()
		{
			if (cb_checkForPermissions == null)
				cb_checkForPermissions = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_CheckForPermissions));
			return cb_checkForPermissions;
		}

		/// <summary>
		/// Entry point when Java invokes checkForPermissions on an object with a managed subclass;
		/// the reference belongs to the JNI call frame, hence DoNotTransfer, and the call goes
		/// through the virtual method so an override runs.
		/// </summary>
		static bool n_CheckForPermissions(IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<CameraControl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.CheckForPermissions();
		}

		/// <summary>
		/// For an instance of a managed subclass the Java method is called non-virtually, so an
		/// override that calls base reaches the Java code instead of looping back into itself.
		/// </summary>
		[Register("checkForPermissions", "()Z", "GetCheckForPermissionsHandler")]
		public virtual unsafe bool CheckForPermissions()
		{
			const string methodId = "checkForPermissions.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod(methodId, this, null);
		}

		static Delegate GetRemoveCameraViewHandler()
		{
			if (cb_removeCameraView == null)
				cb_removeCameraView = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_RemoveCameraView));
			return cb_removeCameraView;
		}

		static void n_RemoveCameraView(IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<CameraControl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.RemoveCameraView();
		}

		/// <summary>
		/// Same dispatch as CheckForPermissions, with no return value.
		/// </summary>
		[Register("removeCameraView", "()V", "GetRemoveCameraViewHandler")]
		public virtual unsafe void RemoveCameraView()
		{
			const string methodId = "removeCameraView.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod(methodId, this, null);
		}

		static Delegate GetTakePhotoHandler()
		{
			if (cb_takePhoto == null)
				cb_takePhoto = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_TakePhoto));
			return cb_takePhoto;
		}

		/// <summary>
		/// Forwards a Java call on a managed-subclass instance to the virtual TakePhoto, so an
		/// override runs.
		/// </summary>
		static void n_TakePhoto(IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<CameraControl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.TakePhoto();
		}

		/// <summary>
		/// Only asks the Java object to take a photo; any result reaches managed code through the
		/// interface held in CameraInterfaceDelegate.
		/// </summary>
		[Register("takePhoto", "()V", "GetTakePhotoHandler")]
		public virtual unsafe void TakePhoto()
		{
			const string methodId = "takePhoto.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod(methodId, this, null);
		}

		/// <summary>
		/// The third Register argument names the invoker type, which wraps a Java object
		/// implementing this interface when it has no managed peer.
		/// </summary>
		[Register("com/quavivo/aar/CameraControl$CameraControlInterface", "", "Com.Quavivo.Aar.CameraControl/ICameraControlInterfaceInvoker")]
		public interface ICameraControlInterface : IJavaObject, IDisposable, IJavaPeerable
		{
			/// <summary>
			/// The connector string ends with the type and assembly name. Renaming the invoker or
			/// the JalnoRix assembly breaks managed implementations of this callback.
			/// </summary>
			[Register("didClickCancel", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDidClickCancel_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.CameraControl/ICameraControlInterfaceInvoker, JalnoRix")]
			void DidClickCancel(string p0, string p1);

			/// <summary>
			/// The connector follows the same name, type and assembly pattern as DidClickCancel.
			/// </summary>
			[Register("didFailWithError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.CameraControl/ICameraControlInterfaceInvoker, JalnoRix")]
			void DidFailWithError(string p0, string p1, string p2);

			/// <summary>
			/// The Bitmap wraps the Java object; both strings arrive as managed copies.
			/// </summary>
			[Register("didFinishTakingPhoto", "(Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.CameraControl/ICameraControlInterfaceInvoker, JalnoRix")]
			void DidFinishTakingPhoto(Bitmap p0, string p1, string p2);
		}

		/// <summary>
		/// Lets managed code call a Java object that implements the callback interface.
		/// </summary>
		[Register("com/quavivo/aar/CameraControl$CameraControlInterface", DoNotGenerateAcw = true)]
		internal class ICameraControlInterfaceInvoker : Java.Lang.Object, ICameraControlInterface
		{
			/// <summary>
			/// Only supplies the interface class and peer type; the calls below use class_ref and
			/// JNIEnv directly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers("com/quavivo/aar/CameraControl$CameraControlInterface", typeof(ICameraControlInterfaceInvoker));

			/// <summary>
			/// Global reference to the wrapped object's actual runtime class, which may be an
			/// implementing class rather than the interface; created in the constructor and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			static Delegate cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Resolved against class_ref on the first call and then reused for this instance only.
			/// </summary>
			IntPtr id_didClickCancel_Ljava_lang_String_Ljava_lang_String_;

			static Delegate cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			IntPtr id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;

			static Delegate cb_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
			IntPtr id_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;

			/// <summary>
			/// The interface class itself, which Validate tests against.
			/// </summary>
			static IntPtr java_class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return class_ref; }
			}

			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			protected override System.Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			public static ICameraControlInterface GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<ICameraControlInterface>(handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, so an object that does not
			/// implement the interface is rejected with its Java class name in the message.
			/// </summary>
			static IntPtr Validate(IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
					throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.quavivo.aar.CameraControl.CameraControlInterface'.");
				return handle;
			}

			protected override void Dispose(bool disposing)
			{
				// Zeroing after the delete means a second Dispose does not free the global
				// reference twice; the base then releases the object handle.
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef(class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}

			public ICameraControlInterfaceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it stays usable after the current JNI frame ends; the local copy is then
				// deleted.
				IntPtr localRef = JNIEnv.GetObjectClass(Handle);
				class_ref = JNIEnv.NewGlobalRef(localRef);
				JNIEnv.DeleteLocalRef(localRef);
			}

			/// <summary>
			/// Used when a managed class implements the interface and Java calls didClickCancel on
			/// it; the connector in the interface points here.
			/// </summary>
			static Delegate GetDidClickCancel_Ljava_lang_String_Ljava_lang_String_Handler()
			{
				if (cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_DidClickCancel_Ljava_lang_String_Ljava_lang_String_));
				return cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_;
			}

			static void n_DidClickCancel_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// All references belong to the Java caller, so none are taken over; each string is
				// copied into a managed string before dispatch.
				var instance = Java.Lang.Object.GetObject<ICameraControlInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
				var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
				instance.DidClickCancel(p0, p1);
			}

			public unsafe void DidClickCancel(string p0, string p1)
			{
				// The method ID is looked up once per invoker, against the runtime class rather
				// than the interface.
				if (id_didClickCancel_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_didClickCancel_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "didClickCancel", "(Ljava/lang/String;Ljava/lang/String;)V");
				// Each NewString makes a local reference that is deleted right after the call
				// returns.
				IntPtr native_p0 = JNIEnv.NewString(p0);
				IntPtr native_p1 = JNIEnv.NewString(p1);
				JValue* arguments = stackalloc JValue[2];
				arguments[0] = new JValue(native_p0);
				arguments[1] = new JValue(native_p1);
				JNIEnv.CallVoidMethod(Handle, id_didClickCancel_Ljava_lang_String_Ljava_lang_String_, arguments);
				JNIEnv.DeleteLocalRef(native_p0);
				JNIEnv.DeleteLocalRef(native_p1);
			}

			static Delegate GetDidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler()
			{
				if (cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_DidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
				return cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Same path as the cancel entry point, with a third string argument.
			/// </summary>
			static void n_DidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				var instance = Java.Lang.Object.GetObject<ICameraControlInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
				var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
				var p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
				instance.DidFailWithError(p0, p1, p2);
			}

			public unsafe void DidFailWithError(string p0, string p1, string p2)
			{
				// Lazy lookup as in DidClickCancel, with a three-string signature.
				if (id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "didFailWithError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString(p0);
				IntPtr native_p1 = JNIEnv.NewString(p1);
				IntPtr native_p2 = JNIEnv.NewString(p2);
				JValue* arguments = stackalloc JValue[3];
				arguments[0] = new JValue(native_p0);
				arguments[1] = new JValue(native_p1);
				arguments[2] = new JValue(native_p2);
				JNIEnv.CallVoidMethod(Handle, id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, arguments);
				JNIEnv.DeleteLocalRef(native_p0);
				JNIEnv.DeleteLocalRef(native_p1);
				JNIEnv.DeleteLocalRef(native_p2);
			}

			static Delegate GetDidFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler()
			{
				if (cb_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_DidFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_));
				return cb_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
			}

			static void n_DidFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				var instance = Java.Lang.Object.GetObject<ICameraControlInterface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the existing managed wrapper for this Bitmap if there is one, otherwise
				// creates a new wrapper.
				var p0 = Java.Lang.Object.GetObject<Bitmap>(native_p0, JniHandleOwnership.DoNotTransfer);
				var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
				var p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
				instance.DidFinishTakingPhoto(p0, p1, p2);
			}

			public unsafe void DidFinishTakingPhoto(Bitmap p0, string p1, string p2)
			{
				if (id_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "didFinishTakingPhoto", "(Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_p1 = JNIEnv.NewString(p1);
				IntPtr native_p2 = JNIEnv.NewString(p2);
				JValue* arguments = stackalloc JValue[3];
				// The Bitmap goes by its existing handle, so no local reference is made or deleted
				// for it; null becomes a null reference. Only the two strings are cleaned up after
				// the call.
				arguments[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
				arguments[1] = new JValue(native_p1);
				arguments[2] = new JValue(native_p2);
				JNIEnv.CallVoidMethod(Handle, id_didFinishTakingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_, arguments);
				JNIEnv.DeleteLocalRef(native_p1);
				JNIEnv.DeleteLocalRef(native_p2);
			}
		}
	}
}
