/*
 * Lets .NET code create the Java scanner-control object, read or replace its delegate field, and
 * exchange callbacks with Java over JNI in both directions. Each type keeps one static
 * JniPeerMembers table, keyed by its Java class name, and resolves fields and constructors through
 * it by JNI signature strings. Calls from Java arrive at static n_ handlers, which the runtime
 * finds through the Get...Handler names in the interface's Register attributes. Those handlers
 * turn JNI handles into managed objects and call the interface. Calls from .NET to a Java
 * implementation go through the invoker, which caches the object's class and looks up each method
 * ID on first use.
 */
using System;
using Android.Runtime;
using Com.Quavivo.Aar;
using System.Collections.Generic;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;
using Android.Graphics;

namespace Com.Quavivo.Aar
{
    /// <summary>
    /// Maps this managed type to the Java class by its JNI name. DoNotGenerateAcw means no extra
    /// Java wrapper class is emitted for it, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/quavivo/aar/NORNENIABarcodeScannerControl", DoNotGenerateAcw=true)]
    public class NORNENIABarcodeScannerControl : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='NORNENIABarcodeScannerControl']/field[@name='barcodeInterfaceDelegate']"
        [Register ("barcodeInterfaceDelegate")]
        public global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface BarcodeInterfaceDelegate {
            // The field read returns a local reference. TransferLocalRef hands that reference to
            // GetObject, so this getter does not delete it.
            get {
                // The key is the field name, a dot, and the field's JNI type descriptor. It must
                // match the Java declaration exactly, or the lookup fails at run time.
                const string __id = "barcodeInterfaceDelegate.Lcom/quavivo/aar/NORNENIABarcodeScannerControl$BarcodeScannerControlInterface;";
            
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
            	const string __id = "barcodeInterfaceDelegate.Lcom/quavivo/aar/NORNENIABarcodeScannerControl$BarcodeScannerControlInterface;";
            
            	// Creates a fresh local reference for the value just for this write. The Java
            	// field keeps its own reference once set, so the temporary one can be released.
            	IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
            	try {
            		_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
            	} finally {
            		// Runs in finally so the local reference is freed even when SetValue throws.
            		JNIEnv.DeleteLocalRef (native_value);
            	}
            }
        }

    	/// <summary>
    	/// Handle of the Java class, owned by the static _members table rather than by any
    	/// instance.
    	/// </summary>
    	internal static IntPtr class_ref {
    		get {
    			return _members.JniPeerType.PeerReference.Handle;
    		}
    	}

    	/// <summary>
    	/// Shared by every instance. All field, constructor and method lookups on this type go
    	/// through this table.
    	/// </summary>
    	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
    		get { return _members; }
    	}

    	/// <summary>
    	/// Base-class hooks that report which Java class and managed type this binding stands for.
    	/// </summary>
    	protected override IntPtr ThresholdClass {
    		get { return _members.JniPeerType.PeerReference.Handle; }
    	}

    	protected override global::System.Type ThresholdType {
    		get { return _members.ManagedPeerType; }
    	}

    	/// <summary>
    	/// Used by the runtime to wrap a Java object that already exists. transfer says whether
    	/// this peer takes over the given reference or leaves it with the caller.
    	/// </summary>
    	protected NORNENIABarcodeScannerControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    	/// <summary>
    	/// The class name string must match the Java class, since every signature lookup above is
    	/// resolved against it.
    	/// </summary>
    	static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/NORNENIABarcodeScannerControl", typeof (NORNENIABarcodeScannerControl));

    	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar']/class[@name='NORNENIABarcodeScannerControl']/constructor[@name='NORNENIABarcodeScannerControl' and count(parameter)=1 and parameter[1][@type='com.quavivo.aar.PASystem']]"
    	[Register (".ctor", "(Lcom/quavivo/aar/PASystem;)V", "")]
    	public unsafe NORNENIABarcodeScannerControl (global::Com.Quavivo.Aar.PASystem targetSystem) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    	{
    		// The base call starts with a zero handle. Handle is non-zero here only if a Java
    		// object was already attached to this peer, and then no second Java instance is
    		// created.
    		if (Handle != IntPtr.Zero)
    			return;
    	
    		try {
    			// One slot, for the single constructor parameter. A null targetSystem is passed as
    			// a null Java reference.
    			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    			__args [0] = new JniArgumentValue ((targetSystem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) targetSystem).Handle);
    			// Passing GetType() lets a managed subclass be created with its own Java type. The
    			// descriptor string selects the Java constructor that takes a PASystem.
    			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/quavivo/aar/PASystem;)V", GetType (), __args);
    			// Binds this managed object to the new Java reference before FinishCreateInstance
    			// runs the constructor with the same arguments.
    			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
    			_members.InstanceMethods.FinishCreateInstance ("(Lcom/quavivo/aar/PASystem;)V", this, __args);
    		} finally {
            	// After its handle is copied into __args, nothing else references targetSystem.
            	// Without this call, the garbage collector could reclaim it while the raw handle
            	// is still in use.
            	global::System.GC.KeepAlive (targetSystem);
            }
    	}

    	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavivo.aar']/class[@name='NORNENIABarcodeScannerControl']/interface[@name='NORNENIABarcodeScannerControl.BarcodeScannerControlInterface']"
    	[Register ("com/quavivo/aar/NORNENIABarcodeScannerControl$BarcodeScannerControlInterface", "", "Com.Quavivo.Aar.NORNENIABarcodeScannerControl/IBarcodeScannerControlInterfaceInvoker")]
    	public interface IBarcodeScannerControlInterface : IJavaObject, IDisposable {

    		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='NORNENIABarcodeScannerControl']/interface[@name='NORNENIABarcodeScannerControl.BarcodeScannerControlInterface']/method[@name='didFailBarcodeRecognization' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.graphics.Bitmap']]"
    		[Register ("didFailBarcodeRecognization", "(Ljava/lang/String;Landroid/graphics/Bitmap;)V", "GetDidFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_Handler:Com.Quavivo.Aar.NORNENIABarcodeScannerControl/IBarcodeScannerControlInterfaceInvoker, NORNENIABindingDroidLib")]
    		void DidFailBarcodeRecognization (string p0, global::Android.Graphics.Bitmap p1);

    		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='NORNENIABarcodeScannerControl']/interface[@name='NORNENIABarcodeScannerControl.BarcodeScannerControlInterface']/method[@name='didFailWithError' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
    		[Register ("didFailWithError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.NORNENIABarcodeScannerControl/IBarcodeScannerControlInterfaceInvoker, NORNENIABindingDroidLib")]
    		void DidFailWithError (string p0, string p1, string p2);

    		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='NORNENIABarcodeScannerControl']/interface[@name='NORNENIABarcodeScannerControl.BarcodeScannerControlInterface']/method[@name='didFinishBarcodeRecognization' and count(parameter)=4 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
    		[Register ("didFinishBarcodeRecognization", "(Ljava/util/Map;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.NORNENIABarcodeScannerControl/IBarcodeScannerControlInterfaceInvoker, NORNENIABindingDroidLib")]
    		void DidFinishBarcodeRecognization (global::System.Collections.Generic.IDictionary<string, string> p0, global::Android.Graphics.Bitmap p1, string p2, string p3);
    	}

    	/// <summary>
    	/// Wraps a Java object that implements the callback interface but has no managed
    	/// implementation. The interface's Register attribute names this class, so the runtime
    	/// builds one whenever such an object must be seen as the managed interface.
    	/// </summary>
    	[global::Android.Runtime.Register ("com/quavivo/aar/NORNENIABarcodeScannerControl$BarcodeScannerControlInterface", DoNotGenerateAcw=true)]
    	internal class IBarcodeScannerControlInterfaceInvoker : global::Java.Lang.Object, IBarcodeScannerControlInterface {

    		/// <summary>
    		/// Class of the interface itself, taken from _members. Validate uses it, while the
    		/// instance field class_ref below holds the object's concrete class.
    		/// </summary>
    		static IntPtr java_class_ref {
    			get { return _members.JniPeerType.PeerReference.Handle; }
    		}

    		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
    			get { return _members; }
    		}

    		/// <summary>
    		/// Reports the wrapped object's concrete class, not the interface class, so each
    		/// invoker instance can answer differently.
    		/// </summary>
    		protected override IntPtr ThresholdClass {
    			get { return class_ref; }
    		}

    		protected override global::System.Type ThresholdType {
    			get { return _members.ManagedPeerType; }
    		}

    		/// <summary>
    		/// Global reference owned by this invoker. It is created in the constructor and
    		/// released in Dispose, and every method ID is resolved against it.
    		/// </summary>
    		IntPtr class_ref;

    		/// <summary>
    		/// Returns the managed peer for a handle as the interface. transfer decides whether the
    		/// caller's reference is taken over.
    		/// </summary>
    		public static global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
    		{
    			return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface> (handle, transfer);
    		}

    		/// <summary>
    		/// Runs as the argument to the base constructor, so a handle that does not implement
    		/// the interface throws InvalidCastException before the peer takes ownership of it. The
    		/// message names the object's actual Java class.
    		/// </summary>
    		static IntPtr Validate (IntPtr handle)
    		{
    			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
    				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
    						JNIEnv.GetClassNameFromInstance (handle), "com.quavivo.aar.NORNENIABarcodeScannerControl.BarcodeScannerControlInterface"));
    			return handle;
    		}

    		/// <summary>
    		/// Zeroing the field after deletion means a second Dispose call does not delete the
    		/// same global reference twice.
    		/// </summary>
    		protected override void Dispose (bool disposing)
    		{
    			if (this.class_ref != IntPtr.Zero)
    				JNIEnv.DeleteGlobalRef (this.class_ref);
    			this.class_ref = IntPtr.Zero;
    			base.Dispose (disposing);
    		}

    		public IBarcodeScannerControlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
    		{
    			// GetObjectClass returns a local reference that is valid only in the current JNI
    			// frame. It is promoted to a global reference so later calls can use it, and the
    			// local one is dropped.
    			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
    			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
    			JNIEnv.DeleteLocalRef (local_ref);
    		}

    		/// <summary>
    		/// Static cache of the native-callable delegate, created once and shared by all
    		/// instances. Holding it in a static field keeps it from being collected while Java may
    		/// still call it.
    		/// </summary>
    		static Delegate cb_didFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_;
    		IntPtr id_didFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_;
    		/// <summary>
    		/// Its name matches the handler string in the interface's Register attribute. The
    		/// runtime calls it when it registers the Java method with this callback.
    		/// </summary>
    		static Delegate GetDidFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_Handler ()
    		{
    			if (cb_didFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_ == null)
    				cb_didFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_);
    			return cb_didFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_;
    		}

    		/// <summary>
    		/// Entered from Java. DoNotTransfer is used because these references belong to the
    		/// calling JNI frame, and the caller releases them.
    		/// </summary>
    		static void n_DidFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
    		{
    			global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
    			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
    			global::Android.Graphics.Bitmap? p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
    			__this.DidFailBarcodeRecognization (p0, p1);
    		}

    		/// <summary>
    		/// Looks up the method ID on the first call and reuses it, since class_ref does not
    		/// change for this instance. Only the string gets a new local reference; the bitmap is
    		/// passed as its existing handle.
    		/// </summary>
    		public unsafe void DidFailBarcodeRecognization (string p0, global::Android.Graphics.Bitmap? p1)
    		{
    			if (id_didFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_ == IntPtr.Zero)
    				id_didFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "didFailBarcodeRecognization", "(Ljava/lang/String;Landroid/graphics/Bitmap;)V");
    			IntPtr native_p0 = JNIEnv.NewString (p0);
    			JValue* __args = stackalloc JValue [2];
    			__args [0] = new JValue (native_p0);
    			__args [1] = new JValue (p1);
    			JNIEnv.CallVoidMethod  (Handle, id_didFailBarcodeRecognization_Ljava_lang_String_Landroid_graphics_Bitmap_, __args);
    			// Frees the string created for the call. The bitmap reference is not freed here
    			// because this method did not create it.
    			JNIEnv.DeleteLocalRef (native_p0);
    		}

    		/// <summary>
    		/// Same pattern as the previous callback: a static delegate cache plus a per-instance
    		/// method ID for the three-string error callback.
    		/// </summary>
    		static Delegate cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
    		IntPtr id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
    		static Delegate GetDidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
    		{
    			// Created on the first request only. Later requests return the same delegate
    			// object.
    			if (cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
    				cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
    			return cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
    		}

    		/// <summary>
    		/// All three Java strings are read without taking ownership and then passed in the same
    		/// order to the managed implementation.
    		/// </summary>
    		static void n_DidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
    		{
    			global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
    			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
    			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
    			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
    			__this.DidFailWithError (p0, p1, p2);
    		}

    		/// <summary>
    		/// Each managed string becomes a new Java string local reference. The three references
    		/// fill the argument slots in order, and each is deleted after the call returns.
    		/// </summary>
    		public unsafe void DidFailWithError (string p0, string p1, string p2)
    		{
    			if (id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
    				id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFailWithError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
    			IntPtr native_p0 = JNIEnv.NewString (p0);
    			IntPtr native_p1 = JNIEnv.NewString (p1);
    			IntPtr native_p2 = JNIEnv.NewString (p2);
    			JValue* __args = stackalloc JValue [3];
    			__args [0] = new JValue (native_p0);
    			__args [1] = new JValue (native_p1);
    			__args [2] = new JValue (native_p2);
    			JNIEnv.CallVoidMethod  (Handle, id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
    			JNIEnv.DeleteLocalRef (native_p0);
    			JNIEnv.DeleteLocalRef (native_p1);
    			JNIEnv.DeleteLocalRef (native_p2);
    		}

    		/// <summary>
    		/// Cache and method ID for the success callback, which carries a string-to-string map,
    		/// a bitmap and two strings.
    		/// </summary>
    		static Delegate cb_didFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
    		IntPtr id_didFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
    		static Delegate GetDidFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler ()
    		{
    			if (cb_didFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == null)
    				cb_didFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_DidFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_);
    			return cb_didFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
    		}

    		static void n_DidFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
    		{
    			global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
    			// Gives the managed implementation a dictionary over the Java map without taking
    			// ownership of the caller's reference.
    			global::System.Collections.Generic.IDictionary<string, string>? p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
    			// The bitmap is looked up as a managed peer and may be null, unlike the strings,
    			// which are marked non-null.
    			global::Android.Graphics.Bitmap? p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
    			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
    			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
    			__this.DidFinishBarcodeRecognization (p0, p1, p2, p3);
    		}

    		/// <summary>
    		/// Follows the same lookup-on-first-call pattern as the other two outgoing calls. Four
    		/// argument slots are filled in the order of the Java signature.
    		/// </summary>
    		public unsafe void DidFinishBarcodeRecognization (global::System.Collections.Generic.IDictionary<string, string>? p0, global::Android.Graphics.Bitmap? p1, string p2, string p3)
    		{
    			if (id_didFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
    				id_didFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFinishBarcodeRecognization", "(Ljava/util/Map;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V");
    			// Converts the managed dictionary into a Java map local reference for this call.
    			// Together with the two strings, that makes three local references, all freed
    			// after the call.
    			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
    			IntPtr native_p2 = JNIEnv.NewString (p2);
    			IntPtr native_p3 = JNIEnv.NewString (p3);
    			JValue* __args = stackalloc JValue [4];
    			__args [0] = new JValue (native_p0);
    			__args [1] = new JValue (p1);
    			__args [2] = new JValue (native_p2);
    			__args [3] = new JValue (native_p3);
    			JNIEnv.CallVoidMethod  (Handle, id_didFinishBarcodeRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_, __args);
    			JNIEnv.DeleteLocalRef (native_p0);
    			JNIEnv.DeleteLocalRef (native_p2);
    			JNIEnv.DeleteLocalRef (native_p3);
    		}

    		/// <summary>
    		/// Keyed by the interface's Java name, not the concrete class. That is why
    		/// java_class_ref and Validate check against the interface.
    		/// </summary>
    		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/NORNENIABarcodeScannerControl$BarcodeScannerControlInterface", typeof (IBarcodeScannerControlInterfaceInvoker));
    	}
    }
}
