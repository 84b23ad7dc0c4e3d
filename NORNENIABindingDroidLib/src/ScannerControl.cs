/*
 * Lets C# code create and drive a Java scanner-control object through JNI, and lets Java call back
 * into managed code. Every property read, method call and field access goes through one static
 * peer-member table, which resolves the Java class and caches the method and field IDs. For each
 * overridable member, Java asks for a handler by the name given in its Register attribute. That
 * handler lazily builds a delegate around a static n_ trampoline, which finds the managed peer and
 * forwards the call. A nested invoker wraps any Java object that implements the five-method
 * scanner callback interface, so C# can call it directly. Before each call the invoker turns
 * strings and maps into new local references, and it deletes them after the call returns.
 */
using System;
using _Microsoft.Android.Resource.Designer;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar {
	/// <summary>
	/// Binds this type to the Java class com/quavivo/aar/ScannerControl. DoNotGenerateAcw means no
	/// Java wrapper is emitted for it, because the Java class already exists in the library.
	/// </summary>
	[global::Android.Runtime.Register ("com/quavivo/aar/ScannerControl", DoNotGenerateAcw=true)]
	public class ScannerControl : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class resolved by _members. It is the same handle ThresholdClass
		/// returns, exposed statically so no instance is needed to get it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's static member table, so its lookups resolve
		/// against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The overridden property is also annotated with RequiresUnreferencedCode")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "The overridden property is also annotated with RequiresDynamicCode")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, names the bound Java class and managed type that the
		/// runtime compares an instance against when deciding how to dispatch calls for managed
		/// subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The overridden property is also annotated with RequiresUnreferencedCode")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "The overridden property is also annotated with RequiresDynamicCode")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in _members, which is ScannerControl itself, so a subclass
		/// instance reports a different GetType() than this value.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The overridden property is also annotated with RequiresUnreferencedCode")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "The overridden property is also annotated with RequiresDynamicCode")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer value decides whether
		/// this wrapper takes ownership of javaReference or leaves it to the caller.
		/// </summary>
		protected ScannerControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object by running its one-argument constructor with targetSystem's
		/// Java handle.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
		[global::Android.Runtime.Register (".ctor", "(Lcom/quavivo/aar/PASystem;)V", "")]
		public unsafe ScannerControl (global::Com.Quavivo.Aar.PASystem? targetSystem) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this managed object, so
			// building a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A one-slot argument buffer on the stack that matches the (PASystem)V signature.
				// A null targetSystem is passed as a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((targetSystem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) targetSystem).Handle);
				// StartCreateInstance receives GetType() so a managed subclass can be handled
				// differently from ScannerControl itself. It returns the new Java reference as a
				// local reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/quavivo/aar/PASystem;)V", GetType (), __args);
				// The handle is adopted before FinishCreateInstance. This way any call from Java
				// back into managed code during construction already finds this peer.
				// TransferLocalRef makes the wrapper own the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/quavivo/aar/PASystem;)V", this, __args);
			} finally {
				// Keeps targetSystem reachable until the JNI calls that use its raw handle have
				// finished, even if construction throws.
				global::System.GC.KeepAlive (targetSystem);
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed getDocumentOrientation path. It stays null until
		/// Java first asks for the handler.
		/// </summary>
		static Delegate? cb_getDocumentOrientation;
#pragma warning disable 0169
		/// <summary>
		/// Returned to the runtime under the name given in DocumentOrientation's Register
		/// attribute. The delegate is built on the first request and the same instance is returned
		/// afterward.
		/// </summary>
		static Delegate GetGetDocumentOrientationHandler ()
		{
			if (cb_getDocumentOrientation == null)
				cb_getDocumentOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDocumentOrientation);
			return cb_getDocumentOrientation;
		}

		/// <summary>
		/// Trampoline that Java calls when a managed subclass overrides DocumentOrientation. It
		/// finds the existing managed peer without taking ownership of native__this, then reads the
		/// virtual property so the override runs. The result goes back to Java as a new string
		/// reference.
		/// </summary>
		static IntPtr n_GetDocumentOrientation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DocumentOrientation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java getDocumentOrientation() result as a managed string.
		/// </summary>
		public virtual unsafe string? DocumentOrientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='ScannerControl']/method[@name='getDocumentOrientation' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Codegen", "RCS1163:Unused parameter.", Justification = "Automatically generated.")]
			[global::Android.Runtime.Register ("getDocumentOrientation", "()Ljava/lang/String;", "GetGetDocumentOrientationHandler")]
			get {
				// The "name.signature" key that _members uses to look up, and cache after the
				// first use, the JNI method ID.
				const string __id = "getDocumentOrientation.()Ljava/lang/String;";

				// Calls through the member table, which picks virtual or non-virtual dispatch from
				// this object's type relative to ThresholdType. This keeps a managed override from
				// calling itself in a loop through Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string into a managed string and releases the returned local
				// reference. A null Java result gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getDocumentScanType callback path. It is built on first request
		/// like the one above.
		/// </summary>
		static Delegate? cb_getDocumentScanType;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in DocumentScanType's Register attribute. It creates the delegate
		/// once and then reuses it.
		/// </summary>
		static Delegate GetGetDocumentScanTypeHandler ()
		{
			if (cb_getDocumentScanType == null)
				cb_getDocumentScanType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDocumentScanType);
			return cb_getDocumentScanType;
		}

		/// <summary>
		/// Java-to-managed entry for DocumentScanType. It calls the virtual property on the managed
		/// peer and returns the value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetDocumentScanType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DocumentScanType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java getDocumentScanType() string. It uses the same lookup-by-key and
		/// virtual-dispatch steps as DocumentOrientation.
		/// </summary>
		public virtual unsafe string? DocumentScanType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='ScannerControl']/method[@name='getDocumentScanType' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Codegen", "RCS1163:Unused parameter.", Justification = "Automatically generated.")]
			[global::Android.Runtime.Register ("getDocumentScanType", "()Ljava/lang/String;", "GetGetDocumentScanTypeHandler")]
			get {
				const string __id = "getDocumentScanType.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef frees the Java string's local reference once it has been copied
				// into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the path where Java calls a managed override of
		/// OnBarcodeScannerControlCallback.
		/// </summary>
		static Delegate? cb_onBarcodeScannerControlCallback;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the method's Register attribute. It builds its delegate on the
		/// first request.
		/// </summary>
		static Delegate GetOnBarcodeScannerControlCallbackHandler ()
		{
			if (cb_onBarcodeScannerControlCallback == null)
				cb_onBarcodeScannerControlCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OnBarcodeScannerControlCallback);
			return cb_onBarcodeScannerControlCallback;
		}

		/// <summary>
		/// Trampoline that runs the managed override and converts the returned interface object
		/// into a new local JNI reference, which Java receives as the method's return value.
		/// </summary>
		static IntPtr n_OnBarcodeScannerControlCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.OnBarcodeScannerControlCallback ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='ScannerControl']/method[@name='onBarcodeScannerControlCallback' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Codegen", "RCS1163:Unused parameter.", Justification = "Automatically generated.")]
		[global::Android.Runtime.Register ("onBarcodeScannerControlCallback", "()Lcom/quavivo/aar/NORNENIABarcodeScannerControl$BarcodeScannerControlInterface;", "GetOnBarcodeScannerControlCallbackHandler")]
		public virtual unsafe global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface? OnBarcodeScannerControlCallback ()
		{
			// Fetches the Java object's barcode-scanner callback and wraps it as the managed
			// interface.
			const string __id = "onBarcodeScannerControlCallback.()Lcom/quavivo/aar/NORNENIABarcodeScannerControl$BarcodeScannerControlInterface;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// If the returned Java object has no managed peer, GetObject wraps it with that
			// interface's invoker. A null Java result gives null, and TransferLocalRef releases
			// the call's local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.NORNENIABarcodeScannerControl.IBarcodeScannerControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls into a managed override of OnCamerControlCallback.
		/// </summary>
		static Delegate? cb_onCamerControlCallback;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in OnCamerControlCallback's Register attribute. It creates the
		/// delegate lazily once.
		/// </summary>
		static Delegate GetOnCamerControlCallbackHandler ()
		{
			if (cb_onCamerControlCallback == null)
				cb_onCamerControlCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OnCamerControlCallback);
			return cb_onCamerControlCallback;
		}

		/// <summary>
		/// Runs the managed override and hands its interface result back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_OnCamerControlCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.OnCamerControlCallback ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='ScannerControl']/method[@name='onCamerControlCallback' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Codegen", "RCS1163:Unused parameter.", Justification = "Automatically generated.")]
		[global::Android.Runtime.Register ("onCamerControlCallback", "()Lcom/quavivo/aar/CameraControl$CameraControlInterface;", "GetOnCamerControlCallbackHandler")]
		public virtual unsafe global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface? OnCamerControlCallback ()
		{
			// Fetches the camera callback object from Java, matching the JNI name exactly as
			// registered, and wraps it as the managed interface type.
			const string __id = "onCamerControlCallback.()Lcom/quavivo/aar/CameraControl$CameraControlInterface;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Returns the existing managed peer or a new wrapper, and releases the local reference
			// from the call.
			return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CameraControl.ICameraControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls into a managed override of OnCreditcardControlCallback.
		/// </summary>
		static Delegate? cb_onCreditcardControlCallback;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in OnCreditcardControlCallback's Register attribute. It builds its
		/// delegate on the first request.
		/// </summary>
		static Delegate GetOnCreditcardControlCallbackHandler ()
		{
			if (cb_onCreditcardControlCallback == null)
				cb_onCreditcardControlCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OnCreditcardControlCallback);
			return cb_onCreditcardControlCallback;
		}

		/// <summary>
		/// Runs the managed override and returns its result to Java as a new local reference.
		/// </summary>
		static IntPtr n_OnCreditcardControlCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.OnCreditcardControlCallback ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='ScannerControl']/method[@name='onCreditcardControlCallback' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Codegen", "RCS1163:Unused parameter.", Justification = "Automatically generated.")]
		[global::Android.Runtime.Register ("onCreditcardControlCallback", "()Lcom/quavivo/aar/CreditcardControl$CreditcardControlInterface;", "GetOnCreditcardControlCallbackHandler")]
		public virtual unsafe global::Com.Quavivo.Aar.CreditcardControl.ICreditcardControlInterface? OnCreditcardControlCallback ()
		{
			// Fetches the card-control callback object from Java and wraps it as the managed
			// interface type.
			const string __id = "onCreditcardControlCallback.()Lcom/quavivo/aar/CreditcardControl$CreditcardControlInterface;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.CreditcardControl.ICreditcardControlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='ScannerControl']/field[@name='scannerInterfaceDelegate']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
		[global::Android.Runtime.Register ("scannerInterfaceDelegate")]
		public global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface? ScannerInterfaceDelegate {
			// Reads the Java instance field scannerInterfaceDelegate directly, without calling any
			// Java method. The key carries the field's name and its interface type signature.
			get {
				const string __id = "scannerInterfaceDelegate.Lcom/quavivo/aar/ScannerControl$ScannerControlInterface;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Wraps the stored Java object as IScannerControlInterface, using an invoker if it
				// has no managed peer. A null field gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Stores a managed implementation, or null, into the Java field. This is how Java code
			// that reads the field reaches the five callbacks.
			set {
				const string __id = "scannerInterfaceDelegate.Lcom/quavivo/aar/ScannerControl$ScannerControlInterface;";
				// Makes a temporary local reference for the value so SetValue can pass it to JNI.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The field keeps its own reference to the object, so the temporary local
					// reference is always released here, even if SetValue throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// The one member table for this class. It is keyed by the JNI class name and caches the
		/// class reference and every method and field ID used above. Static initializers run before
		/// any static or instance member is used, so each property can rely on it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/quavivo/aar/ScannerControl", typeof (ScannerControl));

		/// <summary>
		/// Wraps a Java object that implements the callback interface but has no managed peer. Its
		/// methods call straight into Java through cached method IDs.
		/// </summary>
		[global::Android.Runtime.Register ("com/quavivo/aar/ScannerControl$ScannerControlInterface", DoNotGenerateAcw=true)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
		internal class IScannerControlInterfaceInvoker : global::Java.Lang.Object, global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface {
			/// <summary>
			/// A global reference to the wrapped object's concrete Java class, not the interface.
			/// Method IDs are resolved against it. Each instance owns its own reference and
			/// releases it in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Member table keyed by the interface's JNI name. Here it is used only for the
			/// interface class reference and ManagedPeerType.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/ScannerControl$ScannerControlInterface", typeof (IScannerControlInterfaceInvoker));

			/// <summary>
			/// The interface's Java class, used by Validate to type-check handles before they are
			/// wrapped.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes the interface-keyed table to the base Java.Lang.Object.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The overridden property is also annotated with RequiresUnreferencedCode")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "The overridden property is also annotated with RequiresDynamicCode")]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class captured in the constructor rather than the interface
			/// class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The overridden property is also annotated with RequiresUnreferencedCode")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "The overridden property is also annotated with RequiresDynamicCode")]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The managed type registered for the interface table, which is this invoker type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The overridden property is also annotated with RequiresUnreferencedCode")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "The overridden property is also annotated with RequiresDynamicCode")]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base GetObject so callers get the interface type back. It returns an
			/// existing managed peer or builds an invoker.
			/// </summary>
			public static new global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before the handle is stored. A handle that
			/// does not implement the interface therefore throws before any wrapper takes ownership
			/// of it. For example, a java.lang.String handle raises InvalidCastException naming
			/// java.lang.String.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.quavivo.aar.ScannerControl.ScannerControlInterface'.");
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once. Zeroing the field makes a repeated Dispose
			/// skip the delete, and the base then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, then records the object's own class. Promoting that class to a
			/// global reference is needed because a local reference is valid only in the current
			/// native frame.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
			public IScannerControlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local class reference is no longer needed once the global copy exists.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for the Java-to-managed didClickCancel path, used when a managed
			/// class implements the interface and Java calls it.
			/// </summary>
			static Delegate? cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Returned when the runtime resolves the handler named in the interface's Register
			/// attribute for DidClickCancel.
			/// </summary>
			static Delegate GetDidClickCancel_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidClickCancel_Ljava_lang_String_Ljava_lang_String_);
				return cb_didClickCancel_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Finds the managed implementation behind native__this and converts both Java strings
			/// without taking ownership, because the Java caller's frame still owns the arguments.
			/// It then calls DidClickCancel.
			/// </summary>
			static void n_DidClickCancel_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
				__this.DidClickCancel (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the method ID. It is per instance because it is resolved
			/// against this instance's class_ref, and it stays zero until the first call.
			/// </summary>
			IntPtr id_didClickCancel_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Calls didClickCancel on the wrapped Java object with two strings.
			/// </summary>
			public unsafe void DidClickCancel (string? p0, string? p1)
			{
				if (id_didClickCancel_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_didClickCancel_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didClickCancel", "(Ljava/lang/String;Ljava/lang/String;)V");
				// New local references for the two strings. They must stay alive through
				// CallVoidMethod and are deleted right after it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// Argument slots in signature order: the first string, then the second.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didClickCancel_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Delegate cache for the Java-to-managed didFailWithError path.
			/// </summary>
			static Delegate? cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter named in the interface's Register attribute for DidFailWithError. It
			/// is created on first request.
			/// </summary>
			static Delegate GetDidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
				return cb_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the three Java string arguments without taking ownership and forwards them,
			/// in the same order, to the managed implementation.
			/// </summary>
			static void n_DidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
				string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
				__this.DidFailWithError (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for didFailWithError. It is resolved lazily against this instance's
			/// class_ref and cached per instance.
			/// </summary>
			IntPtr id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Calls didFailWithError on the wrapped Java object. It creates three string
			/// references, passes them in order, and deletes all three after the call.
			/// </summary>
			public unsafe void DidFailWithError (string? p0, string? p1, string? p2)
			{
				if (id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_didFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFailWithError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// Three slots, matching the (String, String, String)V signature.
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
			/// Delegate cache for the Java-to-managed didFinishCapturingPhoto path.
			/// </summary>
			static Delegate? cb_didFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter named in the interface's Register attribute for
			/// DidFinishCapturingPhoto.
			/// </summary>
			static Delegate GetDidFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_didFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_didFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DidFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_);
				return cb_didFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Wraps the bitmap argument and the two strings without taking ownership, then
			/// forwards them to the managed implementation.
			/// </summary>
			static void n_DidFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the existing managed Bitmap peer for the handle, or wraps it without
				// owning the reference.
				global::Android.Graphics.Bitmap? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
				string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
				__this.DidFinishCapturingPhoto (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for didFinishCapturingPhoto, cached per instance after the first lookup.
			/// </summary>
			IntPtr id_didFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Calls didFinishCapturingPhoto on the wrapped Java object with a bitmap and two
			/// strings.
			/// </summary>
			public unsafe void DidFinishCapturingPhoto (global::Android.Graphics.Bitmap? p0, string? p1, string? p2)
			{
				if (id_didFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_didFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFinishCapturingPhoto", "(Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V");
				// Only the two strings need new local references, because the bitmap already has a
				// Java handle.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				JValue* __args = stackalloc JValue [3];
				// The JValue takes the bitmap's existing handle, so no reference is created for it
				// and none is deleted after the call.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}

			/// <summary>
			/// Delegate cache for the Java-to-managed didFinishScanCard path.
			/// </summary>
			static Delegate? cb_didFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter named in the interface's Register attribute for DidFinishScanCard.
			/// </summary>
			static Delegate GetDidFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_didFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_didFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_DidFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_);
				return cb_didFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Wraps the Java map as an IDictionary&lt;string, string&gt; and the bitmap as a
			/// managed Bitmap, converts the two strings, and forwards all four in order.
			/// </summary>
			static void n_DidFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// FromJniHandle with DoNotTransfer leaves the Java caller owning the map
				// reference.
				global::System.Collections.Generic.IDictionary<string, string>? p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Bitmap? p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
				string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
				__this.DidFinishScanCard (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for didFinishScanCard, cached per instance after the first lookup.
			/// </summary>
			IntPtr id_didFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Calls didFinishScanCard on the wrapped Java object with a string map, a bitmap and
			/// two strings.
			/// </summary>
			public unsafe void DidFinishScanCard (global::System.Collections.Generic.IDictionary<string, string>? p0, global::Android.Graphics.Bitmap? p1, string? p2, string? p3)
			{
				if (id_didFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_didFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFinishScanCard", "(Ljava/util/Map;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V");
				// Gets a local Java map reference for p0. It is deleted after the call, together
				// with the two string references.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				// Four slots in signature order: map, bitmap, string, string. The bitmap goes in
				// through its existing handle.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}

			/// <summary>
			/// Delegate cache for the Java-to-managed didFinishScanDocument path.
			/// </summary>
			static Delegate? cb_didFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter named in the interface's Register attribute for
			/// DidFinishScanDocument.
			/// </summary>
			static Delegate GetDidFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_didFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_didFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_DidFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_);
				return cb_didFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Same conversions as the scan-card trampoline: the map as a dictionary wrapper, the
			/// bitmap as a peer, the two strings, and the caller keeps ownership of every argument.
			/// </summary>
			static void n_DidFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.ScannerControl.IScannerControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::System.Collections.Generic.IDictionary<string, string>? p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Bitmap? p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
				string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
				__this.DidFinishScanDocument (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for didFinishScanDocument, cached per instance after the first lookup.
			/// </summary>
			IntPtr id_didFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Calls didFinishScanDocument on the wrapped Java object. Its arguments and reference
			/// handling are the same as DidFinishScanCard, and only the Java method name differs.
			/// </summary>
			public unsafe void DidFinishScanDocument (global::System.Collections.Generic.IDictionary<string, string>? p0, global::Android.Graphics.Bitmap? p1, string? p2, string? p3)
			{
				if (id_didFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_didFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didFinishScanDocument", "(Ljava/util/Map;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V");
				// A local Java map reference for p0, released after the call along with the two
				// string references.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavivo.aar']/interface[@name='ScannerControl.ScannerControlInterface']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetConstructors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration isn't reachable in NativeAOT")]
		[global::Android.Runtime.Register ("com/quavivo/aar/ScannerControl$ScannerControlInterface", "", "Com.Quavivo.Aar.ScannerControl/IScannerControlInterfaceInvoker")]
		public interface IScannerControlInterface : IJavaObject, IDisposable, IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/interface[@name='ScannerControl.ScannerControlInterface']/method[@name='didClickCancel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("didClickCancel", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDidClickCancel_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.ScannerControl/IScannerControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidClickCancel (string? p0, string? p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/interface[@name='ScannerControl.ScannerControlInterface']/method[@name='didFailWithError' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("didFailWithError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFailWithError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.ScannerControl/IScannerControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidFailWithError (string? p0, string? p1, string? p2);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/interface[@name='ScannerControl.ScannerControlInterface']/method[@name='didFinishCapturingPhoto' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("didFinishCapturingPhoto", "(Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFinishCapturingPhoto_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.ScannerControl/IScannerControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidFinishCapturingPhoto (global::Android.Graphics.Bitmap? p0, string? p1, string? p2);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/interface[@name='ScannerControl.ScannerControlInterface']/method[@name='didFinishScanCard' and count(parameter)=4 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("didFinishScanCard", "(Ljava/util/Map;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFinishScanCard_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.ScannerControl/IScannerControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidFinishScanCard (global::System.Collections.Generic.IDictionary<string, string>? p0, global::Android.Graphics.Bitmap? p1, string? p2, string? p3);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/interface[@name='ScannerControl.ScannerControlInterface']/method[@name='didFinishScanDocument' and count(parameter)=4 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("didFinishScanDocument", "(Ljava/util/Map;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;)V", "GetDidFinishScanDocument_Ljava_util_Map_Landroid_graphics_Bitmap_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavivo.Aar.ScannerControl/IScannerControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidFinishScanDocument (global::System.Collections.Generic.IDictionary<string, string>? p0, global::Android.Graphics.Bitmap? p1, string? p2, string? p3);
		}
	}
}
