/*
 * Wraps a Java card-control class for C# code, and lets Java call back into C# overrides of its
 * methods and implementations of its callback interface. An outgoing call turns its arguments into
 * local JNI references and invokes the Java method through a per-type member table that caches
 * lookups. It then converts any result back to C# and frees the local references in finally.
 * Incoming Java calls enter static n_ handlers, which resolve the managed peer and dispatch to the
 * virtual C# method. These handlers are named in each Register attribute and built lazily. A
 * callback object that exists only in Java is wrapped by an invoker, which keeps a global
 * reference to its class and caches method IDs on each instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Android.Graphics;

namespace Com.Quavivo.Aar
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']"
	[global::Android.Runtime.Register("com/quavivo/aar/CreditcardControl", DoNotGenerateAcw=true)]
	public class CreditcardControl : global::Java.Lang.Object {
		/// <summary>
		/// Reads the Java class handle from the shared _members table; ThresholdClass below returns
		/// the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/field[@name='creditcardInterfaceDelegate']"
		[Register ("creditcardInterfaceDelegate")]
		public CreditcardControl.ICreditcardControlInterface CreditcardInterfaceDelegate {
			// Reads the Java field through its name-plus-signature key. GetObject then resolves
			// the returned reference to the interface type, falling back to the invoker class
			// registered on ICreditcardControlInterface. TransferLocalRef hands the field's local
			// reference to that call so it is released there rather than leaked.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl.ICreditcardControlInterface> (_members.InstanceFields.GetObjectValue ("creditcardInterfaceDelegate.Lcom/quavivo/aar/CreditcardControl$CreditcardControlInterface;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The value gets its own local reference for the field write. The finally deletes that
			// reference whether or not SetValue throws; after the write, the Java field holds its
			// own reference to the object.
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("creditcardInterfaceDelegate.Lcom/quavivo/aar/CreditcardControl$CreditcardControlInterface;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the static per-type table through which this class
		/// reaches its Java class, fields and methods; it is hidden from the debugger and editor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base class which Java class and which managed type (48) this binding stands
		/// for; both come from the same _members entry.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java instance that already exists; transfer decides
		/// whether this wrapper takes over the passed reference or only borrows it.
		/// </summary>
		protected CreditcardControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// One table per type, keyed by the Java class name. Every field access, constructor and
		/// method call in CreditcardControl goes through it, so lookups are done once and reused.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/CreditcardControl", typeof (CreditcardControl));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/constructor[@name='CreditcardControl' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CreditcardControl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when something else created the Java instance first, for
			// example the runtime wrapping one; building a second Java object would orphan it, so
			// the constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passes the runtime type, not typeof(CreditcardControl), so a managed subclass is
			// created against its own Java peer class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The instance is bound to its handle between the two creation steps, so the managed
			// peer can already be found while FinishCreateInstance completes the "()V"
			// construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the native-callable delegate for checkDigits. It stays null until the runtime
		/// first asks for it and is then reused for the life of the process.
		/// </summary>
		static Delegate cb_checkDigits_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CheckDigits; the runtime calls it to get an entry
		/// point when a managed subclass overrides that method. The cast fixes the delegate to the
		/// native signature of n_CheckDigits.
		/// </summary>
		static Delegate GetCheckDigits_Ljava_lang_String_Handler ()
		{
			if (cb_checkDigits_Ljava_lang_String_ == null)
				cb_checkDigits_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CheckDigits_Ljava_lang_String_);
			return cb_checkDigits_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this when checkDigits runs on an object that has a managed peer. It finds the
		/// peer without taking ownership of the borrowed references, turns the Java string into a
		/// C# string and makes a virtual call, so a subclass override runs. The ! only silences
		/// nullability warnings, and a null Java string still arrives as null.
		/// </summary>
		static bool n_CheckDigits_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_digits)
		{
			global::Com.Quavivo.Aar.CreditcardControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? digits = JNIEnv.GetString (native_digits, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.CheckDigits (digits);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/method[@name='checkDigits' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("checkDigits", "(Ljava/lang/String;)Z", "GetCheckDigits_Ljava_lang_String_Handler")]
		public virtual unsafe bool CheckDigits (string? digits)
		{
			// The argument becomes a local Java string for the duration of the call. The finally
			// deletes it even if the Java method throws, so repeated calls do not pile up local
			// references.
			IntPtr native_digits = JNIEnv.NewString (digits);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_digits);
				// The lookup key joins the Java method name and its JNI signature; the resulting
				// boolean is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkDigits.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_digits);
			}
		}

		/// <summary>
		/// Lazily created delegate for formatDateComponent, reused after first use, just as for
		/// checkDigits.
		/// </summary>
		static Delegate cb_formatDateComponent_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFormatDateComponent_Ljava_lang_String_Handler ()
		{
			if (cb_formatDateComponent_Ljava_lang_String_ == null)
				cb_formatDateComponent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FormatDateComponent_Ljava_lang_String_);
			return cb_formatDateComponent_Ljava_lang_String_;
		}

		/// <summary>
		/// Same path as the checkDigits handler, except the C# result is turned into a new Java
		/// string and returned. The Java caller receives that local reference, so the method does
		/// not delete it here.
		/// </summary>
		static IntPtr n_FormatDateComponent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dateText)
		{
			global::Com.Quavivo.Aar.CreditcardControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? dateText = JNIEnv.GetString (native_dateText, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.FormatDateComponent (dateText));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/method[@name='formatDateComponent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("formatDateComponent", "(Ljava/lang/String;)Ljava/lang/String;", "GetFormatDateComponent_Ljava_lang_String_Handler")]
		public virtual unsafe string? FormatDateComponent (string? dateText)
		{
			// Local Java string for the argument, released in finally once the call returns or
			// throws.
			IntPtr native_dateText = JNIEnv.NewString (dateText);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_dateText);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("formatDateComponent.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// TransferLocalRef lets GetString release the returned Java string, which is why
				// only the argument appears in finally; a null Java result becomes null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_dateText);
			}
		}

		/// <summary>
		/// Cached delegate for formatExpDateCC, built on first request by the handler getter below.
		/// </summary>
		static Delegate cb_formatExpDateCC_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFormatExpDateCC_Ljava_lang_String_Handler ()
		{
			if (cb_formatExpDateCC_Ljava_lang_String_ == null)
				cb_formatExpDateCC_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FormatExpDateCC_Ljava_lang_String_);
			return cb_formatExpDateCC_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for formatExpDateCC: it resolves the peer, converts dateText, calls the
		/// virtual method and returns the result as a fresh Java string owned by the caller.
		/// </summary>
		static IntPtr n_FormatExpDateCC_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dateText)
		{
			global::Com.Quavivo.Aar.CreditcardControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? dateText = JNIEnv.GetString (native_dateText, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.FormatExpDateCC (dateText));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/method[@name='formatExpDateCC' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("formatExpDateCC", "(Ljava/lang/String;)Ljava/lang/String;", "GetFormatExpDateCC_Ljava_lang_String_Handler")]
		public virtual unsafe string? FormatExpDateCC (string? dateText)
		{
			// The argument's local reference lives only across the invoke and is freed in finally.
			IntPtr native_dateText = JNIEnv.NewString (dateText);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_dateText);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("formatExpDateCC.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// The returned reference is consumed by GetString, so it needs no separate delete.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_dateText);
			}
		}

		/// <summary>
		/// Cached delegate for getCreditcardFields, which takes three object arguments and returns
		/// nothing.
		/// </summary>
		static Delegate cb_getCreditcardFields_Ljava_lang_String_Ljava_lang_String_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetGetCreditcardFields_Ljava_lang_String_Ljava_lang_String_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_getCreditcardFields_Ljava_lang_String_Ljava_lang_String_Landroid_graphics_Bitmap_ == null)
				cb_getCreditcardFields_Ljava_lang_String_Ljava_lang_String_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_GetCreditcardFields_Ljava_lang_String_Ljava_lang_String_Landroid_graphics_Bitmap_);
			return cb_getCreditcardFields_Ljava_lang_String_Ljava_lang_String_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Incoming entry for getCreditcardFields. Both strings are converted, and the bitmap is
		/// looked up as its managed peer, or wrapped if none exists, before the virtual call.
		/// </summary>
		static void n_GetCreditcardFields_Ljava_lang_String_Ljava_lang_String_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_command, IntPtr native_position, IntPtr native_bmp)
		{
			global::Com.Quavivo.Aar.CreditcardControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? command = JNIEnv.GetString (native_command, JniHandleOwnership.DoNotTransfer)!;
			string? position = JNIEnv.GetString (native_position, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the bitmap reference belongs to the Java caller; bmp may be
			// null, and it is passed on as is.
			global::Android.Graphics.Bitmap? bmp = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bmp, JniHandleOwnership.DoNotTransfer);
			__this.GetCreditcardFields (command, position, bmp);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/method[@name='getCreditcardFields' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.graphics.Bitmap']]"
		[Register ("getCreditcardFields", "(Ljava/lang/String;Ljava/lang/String;Landroid/graphics/Bitmap;)V", "GetGetCreditcardFields_Ljava_lang_String_Ljava_lang_String_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe void GetCreditcardFields (string? command, string? position, global::Android.Graphics.Bitmap? bmp)
		{
			// Both strings get local references up front. The try starts after them, so the
			// finally deletes both once the call finishes.
			IntPtr native_command = JNIEnv.NewString (command);
			IntPtr native_position = JNIEnv.NewString (position);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_command);
				__args [1] = new JniArgumentValue (native_position);
				// The bitmap goes in by its existing handle, with no new reference created; a null
				// bitmap becomes a zero handle, which Java sees as null.
				__args [2] = new JniArgumentValue ((object) bmp == null ? IntPtr.Zero : ((global::Java.Lang.Object) bmp).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getCreditcardFields.(Ljava/lang/String;Ljava/lang/String;Landroid/graphics/Bitmap;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_command);
				JNIEnv.DeleteLocalRef (native_position);
				// Keeps bmp reachable until the Java call has returned, so its handle cannot be
				// released by collection while Java is still using it.
				GC.KeepAlive (bmp);
			}
		}

		/// <summary>
		/// Cached delegate for isValidExpDate, which has the same shape as checkDigits: one string
		/// in and a boolean out.
		/// </summary>
		static Delegate cb_isValidExpDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsValidExpDate_Ljava_lang_String_Handler ()
		{
			if (cb_isValidExpDate_Ljava_lang_String_ == null)
				cb_isValidExpDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsValidExpDate_Ljava_lang_String_);
			return cb_isValidExpDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Resolves the peer, converts text and returns the boolean from the virtual
		/// IsValidExpDate, so an override in C# answers the Java caller.
		/// </summary>
		static bool n_IsValidExpDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			global::Com.Quavivo.Aar.CreditcardControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsValidExpDate (text);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/method[@name='isValidExpDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isValidExpDate", "(Ljava/lang/String;)Z", "GetIsValidExpDate_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsValidExpDate (string? text)
		{
			// Local string for text, deleted in finally after the boolean comes back.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isValidExpDate.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

		/// <summary>
		/// Cached delegate for parseExpDate, which takes a string and returns a string.
		/// </summary>
		static Delegate cb_parseExpDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetParseExpDate_Ljava_lang_String_Handler ()
		{
			if (cb_parseExpDate_Ljava_lang_String_ == null)
				cb_parseExpDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ParseExpDate_Ljava_lang_String_);
			return cb_parseExpDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Incoming path for parseExpDate; the returned Java string is created here and handed to
		/// the caller.
		/// </summary>
		static IntPtr n_ParseExpDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			global::Com.Quavivo.Aar.CreditcardControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.ParseExpDate (text));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/method[@name='parseExpDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parseExpDate", "(Ljava/lang/String;)Ljava/lang/String;", "GetParseExpDate_Ljava_lang_String_Handler")]
		public virtual unsafe string? ParseExpDate (string? text)
		{
			// Same string round trip as FormatDateComponent. The argument reference is freed in
			// finally, and the result reference is released by GetString.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseExpDate.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

		/// <summary>
		/// Cached delegate for removeExpDateFromText, built once and reused.
		/// </summary>
		static Delegate cb_removeExpDateFromText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveExpDateFromText_Ljava_lang_String_Handler ()
		{
			if (cb_removeExpDateFromText_Ljava_lang_String_ == null)
				cb_removeExpDateFromText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveExpDateFromText_Ljava_lang_String_);
			return cb_removeExpDateFromText_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts digitsText, runs the virtual C# method and returns its result as a new Java
		/// string for the caller to own.
		/// </summary>
		static IntPtr n_RemoveExpDateFromText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_digitsText)
		{
			global::Com.Quavivo.Aar.CreditcardControl __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? digitsText = JNIEnv.GetString (native_digitsText, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.RemoveExpDateFromText (digitsText));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/method[@name='removeExpDateFromText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeExpDateFromText", "(Ljava/lang/String;)Ljava/lang/String;", "GetRemoveExpDateFromText_Ljava_lang_String_Handler")]
		public virtual unsafe string? RemoveExpDateFromText (string? digitsText)
		{
			// Local reference for digitsText, dropped in finally whatever the outcome of the call.
			IntPtr native_digitsText = JNIEnv.NewString (digitsText);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_digitsText);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeExpDateFromText.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// The string result is copied into C#, and TransferLocalRef frees the Java
				// reference in the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_digitsText);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/interface[@name='CreditcardControl.CreditcardControlInterface']"
		[Register ("com/quavivo/aar/CreditcardControl$CreditcardControlInterface", DoNotGenerateAcw=true)]
		internal class ICreditcardControlInterfaceInvoker : global::Java.Lang.Object, ICreditcardControlInterface {
			/// <summary>
			/// Global reference to the wrapped object's actual class, not the interface. It is
			/// owned by this instance, used for method ID lookups and as ThresholdClass, and freed
			/// in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface's Java class from the static table; Validate checks handles against
			/// it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hides the base GetObject so that resolving a handle yields the interface type, with
			/// the invoker as the fallback wrapper.
			/// </summary>
			public static new ICreditcardControlInterface? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ICreditcardControlInterface> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor via the constructor's initializer. A handle whose
			/// object does not implement the interface throws InvalidCastException, with the
			/// object's real class name in the message, so no wrapper is ever built around it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.quavivo.aar.CreditcardControl.CreditcardControlInterface"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference at most once; zeroing it means a second Dispose skips
			/// the delete. The base then releases the object handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ICreditcardControlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is only valid in the current JNI
				// frame. It is promoted to a global one so later calls on other frames can use it,
				// and the local copy is then dropped.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate through which Java calls didFailWithError on a managed
			/// implementation of the interface.
			/// </summary>
			static Delegate? cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate? GetDidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
				return cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Java calls this on a managed implementor. It resolves that object as the interface
			/// and forwards all three strings, where null Java strings arrive as null.
			/// </summary>
			static void n_DidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Quavivo.Aar.CreditcardControl.ICreditcardControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl.ICreditcardControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
				string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
				__this.DidFailWithError (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance. It is zero until the first call, which looks
			/// it up against class_ref, and every later call reuses it.
			/// </summary>
			IntPtr id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			public unsafe void DidFailWithError (string? p0, string? p1, string? p2)
			{
				if (id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFailWithError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// The call goes straight through JNIEnv with the cached ID on this object's
				// handle, bypassing _members. Each string gets a local reference that is deleted
				// after the call.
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
			/// Cached delegate for didFinishRecognization, whose four arguments are a map, a bitmap
			/// and two strings.
			/// </summary>
			static Delegate? cb_didFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate? GetDidFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_didFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_didFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_DidFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_);
				return cb_didFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
			}

			static void n_DidFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::Com.Quavivo.Aar.CreditcardControl.ICreditcardControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl.ICreditcardControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Java map is wrapped as a string-to-string dictionary and the bitmap as its
				// peer, both without taking ownership. The ! on p0 and p1 below only silences
				// nullability warnings.
				global::System.Collections.Generic.IDictionary<string, string>? p0 = Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Bitmap? p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
				string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
				string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
				__this.DidFinishRecognization (p0!, p1!, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache for the didFinishRecognization method ID, filled on first use.
			/// </summary>
			IntPtr id_didFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
			public unsafe void DidFinishRecognization (global::System.Collections.Generic.IDictionary<string, string>? p0, global::Android.Graphics.Bitmap? p1, string? p2, string? p3)
			{
				if (id_didFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_didFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFinishRecognization", "(Ljava/util/Map;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V");
				// The dictionary becomes a local Java map reference. The next two locals hold the
				// strings for p2 and p3, because the bitmap p1 needs no new reference. The slots
				// therefore run: 0 the map, 1 the bitmap handle, 2 the string from p2, 3 the
				// string from p3.
				IntPtr native_p0 = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
				IntPtr native_p1 = JNIEnv.NewString (p2);
				IntPtr native_p2 = JNIEnv.NewString (p3);
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue ((object) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (native_p1);
				__args [3] = new JValue (native_p2);
				JNIEnv.CallVoidMethod  (Handle, id_didFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_, __args);
				// Only the three references created here are deleted; the bitmap handle still
				// belongs to its own peer object.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}

			/// <summary>
			/// Static table for the invoker, keyed to the interface's Java name; it supplies
			/// java_class_ref and JniPeerMembers.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/CreditcardControl$CreditcardControlInterface", typeof (ICreditcardControlInterfaceInvoker));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Unlike CreditcardControl, which returns its static class, this returns the
				// per-instance class of the wrapped object.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/interface[@name='CreditcardControl.CreditcardControlInterface']"
		[Register ("com/quavivo/aar/CreditcardControl$CreditcardControlInterface", "", "Com.Quavivo.Aar.CreditcardControl/ICreditcardControlInterfaceInvoker")]
		public interface ICreditcardControlInterface : IJavaObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/interface[@name='CreditcardControl.CreditcardControlInterface']/method[@name='didFailWithError' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
			[Register ("didFailWithError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.CreditcardControl/ICreditcardControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidFailWithError (string? p0, string? p1, string? p2);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='CreditcardControl']/interface[@name='CreditcardControl.CreditcardControlInterface']/method[@name='didFinishRecognization' and count(parameter)=4 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
			[Register ("didFinishRecognization", "(Ljava/util/Map;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFinishRecognization_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.CreditcardControl/ICreditcardControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidFinishRecognization (global::System.Collections.Generic.IDictionary<string, string>? p0, global::Android.Graphics.Bitmap? p1, string? p2, string? p3);
		}
	}
}
