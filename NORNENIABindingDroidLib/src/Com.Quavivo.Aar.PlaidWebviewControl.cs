/*
 * Lets C# create and drive a Java PlaidWebviewControl object, and lets Java call back into C#,
 * converting arguments and results between managed objects and JNI references on every crossing.
 * Each public method packs its arguments into a JNI argument array and calls through the shared
 * _members table, which finds the Java method by its name-and-signature key. The paired n_ methods
 * run the other way: they recover the managed peer from a raw handle and dispatch to the virtual
 * member, so a managed override runs. The Get...Handler methods create those callback delegates
 * lazily, and the Register attributes tie each Java method to its handler. Events leave through
 * the PlaidInterfaceDelegate field, typed by the nested interface, whose invoker class wraps Java
 * implementations and forwards calls through cached method IDs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']"
	[global::Android.Runtime.Register ("com/quavivo/aar/PlaidWebviewControl", DoNotGenerateAcw=true)]
	public class PlaidWebviewControl : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance: it binds the Java class name to this managed type and resolves
		/// and caches the method and field IDs used below, keyed by the "name.signature" strings in
		/// each __id. All instance calls and field reads in this class go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/PlaidWebviewControl", typeof (PlaidWebviewControl));

		/// <summary>
		/// The raw class handle comes from the cached peer type, so reading it repeatedly does not
		/// look the class up again.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the static table makes the instance invocation layer use this class's cached
		/// IDs, not those of a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the runtime tell whether `this` is exactly this
		/// Java class or a managed subclass. A managed override that calls base then reaches the
		/// Java implementation instead of looping back through its own n_ callback.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Compared with the runtime type of `this`. When they differ, the instance is a managed
		/// subclass and the invocation path changes as described for ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer flag says
		/// whether this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected PlaidWebviewControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One delegate slot per Java method a managed subclass may override. The slots are static,
		/// so the native callbacks are built at most once per process and shared by all instances;
		/// each stays null until its handler getter first runs.
		/// </summary>
		static Delegate? cb_cleanup;
		static Delegate? cb_createPrograssbar_Landroid_app_Activity_;
		static Delegate? cb_generateLink;
		static Delegate? cb_generateLinkInitializationURL;
		static Delegate? cb_getAccounts_Ljava_lang_String_;
		static Delegate? cb_getPlaidWebview_Landroid_app_Activity_;
		static Delegate? cb_handleRedirectUri_Landroid_net_Uri_;
		static Delegate? cb_isPlaidRedirectUri_Ljava_lang_String_;
		static Delegate? cb_launchCustomView_Landroid_app_Activity_Ljava_lang_String_;
		static Delegate? cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_;
		static Delegate? cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_;
		static Delegate? cb_parseLinkUriData_Landroid_net_Uri_;
		static Delegate? cb_removePlaidView;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Cleanup. The runtime calls it only when binding a
		/// managed subclass that overrides the method, so Java's cleanup() can reach the override.
		/// </summary>
		static Delegate GetCleanupHandler ()
		{
			// Lazy creation: the wrapper delegate is built on first use and then reused. The
			// wrapper marshals managed exceptions back across the JNI boundary instead of letting
			// them unwind through native frames.
			if (cb_cleanup == null)
				cb_cleanup = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cleanup);
			return cb_cleanup;
		}

		/// <summary>
		/// Java-to-managed entry point. The JNI references are owned by the calling Java frame, so
		/// DoNotTransfer is used to wrap them without taking ownership, and the virtual call then
		/// lands in the most derived managed override.
		/// </summary>
		static void n_Cleanup (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject returns the existing managed peer for this Java instance rather than a new
			// wrapper, so state held on the managed subclass is visible to the override.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Cleanup ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy pattern as GetCleanupHandler, keyed to createPrograssbar, whose Java name is
		/// kept as written so that the Register signature matches.
		/// </summary>
		static Delegate GetCreatePrograssbar_Landroid_app_Activity_Handler ()
		{
			if (cb_createPrograssbar_Landroid_app_Activity_ == null)
				cb_createPrograssbar_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreatePrograssbar_Landroid_app_Activity_);
			return cb_createPrograssbar_Landroid_app_Activity_;
		}

		/// <summary>
		/// The Activity handle is borrowed from the Java frame; only the returned layout crosses
		/// back as a new reference.
		/// </summary>
		static IntPtr n_CreatePrograssbar_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands Java a fresh local reference that Java takes over as the
			// return value. A null layout becomes IntPtr.Zero, which Java receives as null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreatePrograssbar (context));
			return __ret;
		}

		/// <summary>
		/// Handler for generateLink. The native signature returns one object reference, which here
		/// is a Java string.
		/// </summary>
		static Delegate GetGenerateLinkHandler ()
		{
			if (cb_generateLink == null)
				cb_generateLink = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GenerateLink);
			return cb_generateLink;
		}

		static IntPtr n_GenerateLink (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString builds a new Java string local reference from the managed result. A null
			// managed string yields IntPtr.Zero, i.e. a Java null.
			return JNIEnv.NewString (__this.GenerateLink ());
		}

		/// <summary>
		/// Handler for generateLinkInitializationURL; the returned Uri is passed back as an object
		/// reference, like the layout in CreatePrograssbar.
		/// </summary>
		static Delegate GetGenerateLinkInitializationURLHandler ()
		{
			if (cb_generateLinkInitializationURL == null)
				cb_generateLinkInitializationURL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GenerateLinkInitializationURL);
			return cb_generateLinkInitializationURL;
		}

		static IntPtr n_GenerateLinkInitializationURL (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Uri is already a Java object, so only a new local reference is made for it; no
			// string conversion is needed.
			return JNIEnv.ToLocalJniHandle (__this.GenerateLinkInitializationURL ());
		}

		static Delegate GetGetAccounts_Ljava_lang_String_Handler ()
		{
			if (cb_getAccounts_Ljava_lang_String_ == null)
				cb_getAccounts_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAccounts_Ljava_lang_String_);
			return cb_getAccounts_Ljava_lang_String_;
		}

		/// <summary>
		/// The account data arrives as a Java string handle and must become a managed string before
		/// the override sees it.
		/// </summary>
		static IntPtr n_GetAccounts_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountDataString)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the characters into a managed string and leaves the borrowed
			// reference alone; a zero handle gives null.
			var accountDataString = JNIEnv.GetString (native_accountDataString, JniHandleOwnership.DoNotTransfer);
			// The JSONArray result goes back as a new local reference, or IntPtr.Zero when the
			// override returns null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetAccounts (accountDataString));
			return __ret;
		}

		/// <summary>
		/// Handler for getPlaidWebview; the marshal shape (_JniMarshal_PPL_L) means one object
		/// argument and one object result.
		/// </summary>
		static Delegate GetGetPlaidWebview_Landroid_app_Activity_Handler ()
		{
			if (cb_getPlaidWebview_Landroid_app_Activity_ == null)
				cb_getPlaidWebview_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPlaidWebview_Landroid_app_Activity_);
			return cb_getPlaidWebview_Landroid_app_Activity_;
		}

		/// <summary>
		/// Mirrors n_CreatePrograssbar: the Activity is borrowed, and the WebView result goes back
		/// as a local reference Java then owns.
		/// </summary>
		static IntPtr n_GetPlaidWebview_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetPlaidWebview (context));
			return __ret;
		}

		/// <summary>
		/// Handler for handleRedirectUri. Its marshal type ends in Z, so the callback returns a JNI
		/// boolean, not a reference.
		/// </summary>
		static Delegate GetHandleRedirectUri_Landroid_net_Uri_Handler ()
		{
			if (cb_handleRedirectUri_Landroid_net_Uri_ == null)
				cb_handleRedirectUri_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HandleRedirectUri_Landroid_net_Uri_);
			return cb_handleRedirectUri_Landroid_net_Uri_;
		}

		/// <summary>
		/// The Uri is wrapped without taking ownership; the managed result goes back as a plain
		/// bool, so there is no reference to create or release.
		/// </summary>
		static bool n_HandleRedirectUri_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedRedirectUri)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var receivedRedirectUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_receivedRedirectUri, JniHandleOwnership.DoNotTransfer)!;
			// A primitive bool crosses JNI directly. Compare IsPlaidRedirectUri, which returns a
			// boxed Java Boolean that can be null.
			bool __ret = __this.HandleRedirectUri (receivedRedirectUri);
			return __ret;
		}

		static Delegate GetIsPlaidRedirectUri_Ljava_lang_String_Handler ()
		{
			if (cb_isPlaidRedirectUri_Ljava_lang_String_ == null)
				cb_isPlaidRedirectUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_IsPlaidRedirectUri_Ljava_lang_String_);
			return cb_isPlaidRedirectUri_Ljava_lang_String_;
		}

		/// <summary>
		/// Takes a Java string and returns an object handle, because the Java method returns
		/// java.lang.Boolean rather than a primitive.
		/// </summary>
		static IntPtr n_IsPlaidRedirectUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uriString)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var uriString = JNIEnv.GetString (native_uriString, JniHandleOwnership.DoNotTransfer);
			// The boxed Boolean is returned as a local reference. A null result becomes
			// IntPtr.Zero, so Java may see null here as a third outcome besides true and false.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IsPlaidRedirectUri (uriString));
			return __ret;
		}

		/// <summary>
		/// Handler for launchCustomView; _JniMarshal_PPLL_V takes two object arguments and returns
		/// nothing.
		/// </summary>
		static Delegate GetLaunchCustomView_Landroid_app_Activity_Ljava_lang_String_Handler ()
		{
			if (cb_launchCustomView_Landroid_app_Activity_Ljava_lang_String_ == null)
				cb_launchCustomView_Landroid_app_Activity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LaunchCustomView_Landroid_app_Activity_Ljava_lang_String_);
			return cb_launchCustomView_Landroid_app_Activity_Ljava_lang_String_;
		}

		/// <summary>
		/// Both arguments are borrowed: the Activity is wrapped and the url copied to a managed
		/// string, then the void override runs.
		/// </summary>
		static void n_LaunchCustomView_Landroid_app_Activity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer)!;
			var url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			__this.LaunchCustomView (context, url);
		}

		/// <summary>
		/// Handler for the string overload of openInAppExternalLink. It is registered separately
		/// from the JSONObject overload because the JNI signatures differ in the third parameter.
		/// </summary>
		static Delegate GetOpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_Handler ()
		{
			if (cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_ == null)
				cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_);
			return cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_;
		}

		/// <summary>
		/// Three borrowed references come in: Activity, WebView and url. Only the url is converted
		/// by copying; the other two are wrapped as managed peers.
		/// </summary>
		static void n_OpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_targetWebview, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer)!;
			var targetWebview = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_targetWebview, JniHandleOwnership.DoNotTransfer)!;
			var url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			__this.OpenInAppExternalLink (context, targetWebview, url);
		}

		/// <summary>
		/// Handler for the JSONObject overload. It shares the marshal shape of the string overload,
		/// so only the Register signature tells the two apart.
		/// </summary>
		static Delegate GetOpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_Handler ()
		{
			if (cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_ == null)
				cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_);
			return cb_openInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Same as the string overload except that the third argument stays a JSONObject peer and
		/// is not converted to a managed string.
		/// </summary>
		static void n_OpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_targetWebview, IntPtr native_linkInfo)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_context, JniHandleOwnership.DoNotTransfer)!;
			var targetWebview = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_targetWebview, JniHandleOwnership.DoNotTransfer)!;
			var linkInfo = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_linkInfo, JniHandleOwnership.DoNotTransfer)!;
			__this.OpenInAppExternalLink (context, targetWebview, linkInfo);
		}

		/// <summary>
		/// Handler for parseLinkUriData, whose Java method returns a java.util.HashMap.
		/// </summary>
		static Delegate GetParseLinkUriData_Landroid_net_Uri_Handler ()
		{
			if (cb_parseLinkUriData_Landroid_net_Uri_ == null)
				cb_parseLinkUriData_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ParseLinkUriData_Landroid_net_Uri_);
			return cb_parseLinkUriData_Landroid_net_Uri_;
		}

		/// <summary>
		/// The Uri is wrapped as a borrowed reference before the managed override parses it.
		/// </summary>
		static IntPtr n_ParseLinkUriData_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkUri)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var linkUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_linkUri, JniHandleOwnership.DoNotTransfer)!;
			// JavaDictionary<string, string>.ToLocalJniHandle turns the managed dictionary into a
			// Java map reference that Java receives as the HashMap result; a null dictionary gives
			// IntPtr.Zero.
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ParseLinkUriData (linkUri));
			return __ret;
		}

		/// <summary>
		/// Handler for removePlaidView, built lazily like the others and shared by all instances.
		/// </summary>
		static Delegate GetRemovePlaidViewHandler ()
		{
			if (cb_removePlaidView == null)
				cb_removePlaidView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemovePlaidView);
			return cb_removePlaidView;
		}

		/// <summary>
		/// No arguments besides the receiver; it only recovers the peer and dispatches to the
		/// virtual RemovePlaidView.
		/// </summary>
		static void n_RemovePlaidView (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemovePlaidView ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/constructor[@name='PlaidWebviewControl' and count(parameter)=1 and parameter[1][@type='com.quavivo.aar.PASystem']]"
		[Register (".ctor", "(Lcom/quavivo/aar/PASystem;)V", "")]
		public unsafe PlaidWebviewControl (global::Com.Quavivo.Aar.PASystem? targetSystem)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the managed object was bound to a Java instance before
			// this body ran, for example when Java created the object and the runtime activated
			// its managed peer. Returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally keeps targetSystem reachable until the Java constructor has consumed
			// its handle, even if construction throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null targetSystem is passed to Java as a null reference (IntPtr.Zero), not
				// rejected here.
				__args [0] = new JniArgumentValue (targetSystem == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetSystem).Handle);
				// StartCreateInstance chooses the Java class from GetType(). For a plain
				// PlaidWebviewControl the Java class is com/quavivo/aar/PlaidWebviewControl; for a
				// managed subclass it is that subclass's own Java class, so overrides can be
				// called from Java.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/quavivo/aar/PASystem;)V", GetType (), __args);
				// TransferLocalRef promotes the new local reference to one owned by this object
				// and frees the local. This happens before FinishCreateInstance, so Java code
				// running during construction can already map the instance back to this managed
				// object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments in whatever way
				// StartCreateInstance left undone. Calling it before SetHandle would leave `this`
				// without a handle.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/quavivo/aar/PASystem;)V", this, __args);
			} finally {
				// Without this, the GC could finalize targetSystem after its handle was read but
				// before Java used it, leaving Java a dead reference.
				GC.KeepAlive (targetSystem);
			}
		}

		/// <summary>
		/// Maps the Java field plaidInterfaceDelegate. Each get and set goes to Java; nothing is
		/// cached on the managed side.
		/// </summary>
		[Register ("plaidInterfaceDelegate")]
		public global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface? PlaidInterfaceDelegate {
			// The field value comes back as a local reference that GetObject takes over. A null
			// field returns null. A Java object that has a managed peer resolves to that peer; one
			// without a peer is wrapped by IPlaidWebviewControlInterfaceInvoker.
			get { return GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface> (_members.InstanceFields.GetObjectValue ("plaidInterfaceDelegate.Lcom/quavivo/aar/PlaidWebviewControl$PlaidWebviewControlInterface;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __id = "plaidInterfaceDelegate.Lcom/quavivo/aar/PlaidWebviewControl$PlaidWebviewControlInterface;";
				// A null value becomes IntPtr.Zero, so assigning null clears the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The Java field now holds its own reference to the object, so the temporary
					// local reference is no longer needed once this returns.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Freed in finally so the local reference table does not grow when the field
					// write throws or the setter is called often.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='cleanup' and count(parameter)=0]"
		[Register ("cleanup", "()V", "GetCleanupHandler")]
		public virtual unsafe void Cleanup ()
		{
			// Name and signature together select the Java method; the same string is the cache key
			// in _members.
			const string __id = "cleanup.()V";
			// Invoked virtually, so Java overrides of cleanup() run. When `this` is a managed
			// subclass, the threshold members make the base call reach Java's own implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='createPrograssbar' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("createPrograssbar", "(Landroid/app/Activity;)Landroid/widget/RelativeLayout;", "GetCreatePrograssbar_Landroid_app_Activity_Handler")]
		public virtual unsafe global::Android.Widget.RelativeLayout? CreatePrograssbar (global::Android.App.Activity? context)
		{
			// Matches the Java name createPrograssbar exactly; changing the spelling here would
			// make the method lookup fail at run time.
			const string __id = "createPrograssbar.(Landroid/app/Activity;)Landroid/widget/RelativeLayout;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Activity is sent to Java as null; whether Java accepts it is up to the
				// Java method.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef: the returned local reference becomes owned by the resulting
				// wrapper, or is discarded when the result is null.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Activity reachable until the Java call has finished with its handle.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='generateLink' and count(parameter)=0]"
		[Register ("generateLink", "()Ljava/lang/String;", "GetGenerateLinkHandler")]
		public virtual unsafe string? GenerateLink ()
		{
			// No arguments, so null is passed instead of an argument array.
			const string __id = "generateLink.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetString copies the Java string to a managed one and releases the local reference
			// because of TransferLocalRef; a null Java result gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='generateLinkInitializationURL' and count(parameter)=0]"
		[Register ("generateLinkInitializationURL", "()Landroid/net/Uri;", "GetGenerateLinkInitializationURLHandler")]
		public virtual unsafe global::Android.Net.Uri? GenerateLinkInitializationURL ()
		{
			const string __id = "generateLinkInitializationURL.()Landroid/net/Uri;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Returns a managed Uri peer wrapping the Java Uri, or null.
			return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='getAccounts' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getAccounts", "(Ljava/lang/String;)Lorg/json/JSONArray;", "GetGetAccounts_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Json.JSONArray? GetAccounts (string? accountDataString)
		{
			const string __id = "getAccounts.(Ljava/lang/String;)Lorg/json/JSONArray;";
			// A new Java string is created for every call. A null accountDataString gives
			// IntPtr.Zero, which Java sees as null.
			var native_accountDataString = JNIEnv.NewString (accountDataString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_accountDataString);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java string made above is released in finally, so repeated calls do not fill
				// the local reference table even when Java throws.
				JNIEnv.DeleteLocalRef (native_accountDataString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='getPlaidWebview' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("getPlaidWebview", "(Landroid/app/Activity;)Landroid/webkit/WebView;", "GetGetPlaidWebview_Landroid_app_Activity_Handler")]
		public virtual unsafe global::Android.Webkit.WebView? GetPlaidWebview (global::Android.App.Activity? context)
		{
			// Same shape as CreatePrograssbar, but returns a WebView.
			const string __id = "getPlaidWebview.(Landroid/app/Activity;)Landroid/webkit/WebView;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='handleRedirectUri' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("handleRedirectUri", "(Landroid/net/Uri;)Z", "GetHandleRedirectUri_Landroid_net_Uri_Handler")]
		public virtual unsafe bool HandleRedirectUri (global::Android.Net.Uri? receivedRedirectUri)
		{
			const string __id = "handleRedirectUri.(Landroid/net/Uri;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (receivedRedirectUri == null ? IntPtr.Zero : ((global::Java.Lang.Object) receivedRedirectUri).Handle);
				// The Java boolean result is returned directly; no reference is involved, so
				// nothing needs releasing.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (receivedRedirectUri);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='isPlaidRedirectUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isPlaidRedirectUri", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetIsPlaidRedirectUri_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Boolean? IsPlaidRedirectUri (string? uriString)
		{
			// Java returns java.lang.Boolean, so the managed result is a nullable Java Boolean
			// object, not a C# bool.
			const string __id = "isPlaidRedirectUri.(Ljava/lang/String;)Ljava/lang/Boolean;";
			var native_uriString = JNIEnv.NewString (uriString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uriString);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// A null handle from Java yields null here. Callers must handle that case
				// separately from false.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_uriString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='launchCustomView' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String']]"
		[Register ("launchCustomView", "(Landroid/app/Activity;Ljava/lang/String;)V", "GetLaunchCustomView_Landroid_app_Activity_Ljava_lang_String_Handler")]
		public virtual unsafe void LaunchCustomView (global::Android.App.Activity? context, string? url)
		{
			const string __id = "launchCustomView.(Landroid/app/Activity;Ljava/lang/String;)V";
			// Only the url needs a temporary Java string; the Activity already has a handle.
			var native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_url);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The url string is freed and the Activity kept alive in finally, both after the
				// Java call returns.
				JNIEnv.DeleteLocalRef (native_url);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='openInAppExternalLink' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.webkit.WebView'] and parameter[3][@type='java.lang.String']]"
		[Register ("openInAppExternalLink", "(Landroid/app/Activity;Landroid/webkit/WebView;Ljava/lang/String;)V", "GetOpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Ljava_lang_String_Handler")]
		public virtual unsafe void OpenInAppExternalLink (global::Android.App.Activity? context, global::Android.Webkit.WebView? targetWebview, string? url)
		{
			const string __id = "openInAppExternalLink.(Landroid/app/Activity;Landroid/webkit/WebView;Ljava/lang/String;)V";
			var native_url = JNIEnv.NewString (url);
			try {
				// The order of the three arguments must match the JNI signature in __id: Activity,
				// WebView, String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (targetWebview == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetWebview).Handle);
				__args [2] = new JniArgumentValue (native_url);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				GC.KeepAlive (context);
				GC.KeepAlive (targetWebview);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='openInAppExternalLink' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.webkit.WebView'] and parameter[3][@type='org.json.JSONObject']]"
		[Register ("openInAppExternalLink", "(Landroid/app/Activity;Landroid/webkit/WebView;Lorg/json/JSONObject;)V", "GetOpenInAppExternalLink_Landroid_app_Activity_Landroid_webkit_WebView_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void OpenInAppExternalLink (global::Android.App.Activity? context, global::Android.Webkit.WebView? targetWebview, global::Org.Json.JSONObject? linkInfo)
		{
			const string __id = "openInAppExternalLink.(Landroid/app/Activity;Landroid/webkit/WebView;Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (targetWebview == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetWebview).Handle);
				// Unlike the string overload, no temporary reference is created here, so the
				// finally block only keeps the three arguments alive.
				__args [2] = new JniArgumentValue (linkInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) linkInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (targetWebview);
				GC.KeepAlive (linkInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='parseLinkUriData' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("parseLinkUriData", "(Landroid/net/Uri;)Ljava/util/HashMap;", "GetParseLinkUriData_Landroid_net_Uri_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string>? ParseLinkUriData (global::Android.Net.Uri? linkUri)
		{
			// The Java method returns a HashMap; the managed signature exposes it as
			// IDictionary<string, string>.
			const string __id = "parseLinkUriData.(Landroid/net/Uri;)Ljava/util/HashMap;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (linkUri == null ? IntPtr.Zero : ((global::Java.Lang.Object) linkUri).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// FromJniHandle takes over the returned local reference and gives a dictionary
				// over the Java map; a null map gives null.
				return JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (linkUri);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl']/method[@name='removePlaidView' and count(parameter)=0]"
		[Register ("removePlaidView", "()V", "GetRemovePlaidViewHandler")]
		public virtual unsafe void RemovePlaidView ()
		{
			const string __id = "removePlaidView.()V";
			// Same pattern as Cleanup: a no-argument virtual void call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Wraps a Java object that implements PlaidWebviewControlInterface but has no managed
		/// peer, such as a Java implementation read back from PlaidInterfaceDelegate. It also holds
		/// the n_ callbacks used when a managed class implements the interface.
		/// </summary>
		[Register ("com/quavivo/aar/PlaidWebviewControl$PlaidWebviewControlInterface", DoNotGenerateAcw=true)]
		internal class IPlaidWebviewControlInterfaceInvoker : global::Java.Lang.Object, IPlaidWebviewControlInterface {
			/// <summary>
			/// Peer members for the interface type itself; they are used for type checks, while
			/// calls use the per-instance class_ref.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/PlaidWebviewControl$PlaidWebviewControlInterface", typeof (IPlaidWebviewControlInterfaceInvoker));

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class, owned by this invoker.
			/// Method IDs are looked up against it so that they resolve to the real implementation.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for a handle, creating an invoker when none exists; the
			/// transfer flag decides who owns the reference.
			/// </summary>
			public static IPlaidWebviewControlInterface ? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return GetObject<IPlaidWebviewControlInterface> (handle, transfer);
			}

			/// <summary>
			/// Runs as part of the base constructor call, so the type check happens before any
			/// wrapper state is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Example: a handle to a java.lang.String fails IsInstanceOf and throws
				// InvalidCastException with the message "Unable to convert instance of type
				// 'java.lang.String' ...".
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.quavivo.aar.PlaidWebviewControl.PlaidWebviewControlInterface"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference before base disposal, so it does not stay pinned
			/// in Java after the wrapper is gone.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check plus the reset below make a second Dispose call harmless: the
				// reference is deleted at most once.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first, so a handle of the wrong type throws before the class reference
			/// below is taken.
			/// </summary>
			public IPlaidWebviewControlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that would become invalid when the
				// current JNI frame ends.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// Promoted to a global reference so class_ref stays valid for the invoker's whole
				// life and across threads; Dispose releases it.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is dropped right away because the global reference now holds
				// the class.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Static delegates for the Java-to-managed direction, shared by every managed
			/// implementation of the interface.
			/// </summary>
			static Delegate? cb_didClickCancel;
			/// <summary>
			/// Method IDs are instance fields because each is looked up on this instance's
			/// class_ref, which can differ between invokers. They start at zero and are filled on
			/// first use.
			/// </summary>
			IntPtr id_didClickCancel;
			static Delegate? cb_didFailWithError_Lorg_json_JSONObject_;
			IntPtr id_didFailWithError_Lorg_json_JSONObject_;
			static Delegate? cb_didLinkAccount_Lorg_json_JSONObject_;
			IntPtr id_didLinkAccount_Lorg_json_JSONObject_;
			#pragma warning restore 0169

			/// <summary>
			/// The interface's own Java class, used by Validate; it is not the wrapped object's
			/// concrete class.
			/// </summary>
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
				// Uses the concrete class of the wrapped object, not the interface type.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Forwards a managed call on this wrapper to the Java implementation of
			/// didFailWithError.
			/// </summary>
			public unsafe void DidFailWithError (global::Org.Json.JSONObject p0)
			{
				// Looked up once per invoker and reused. JNI method IDs stay valid while the class
				// is loaded, so caching them avoids a lookup on every call.
				if (id_didFailWithError_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_didFailWithError_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "didFailWithError", "(Lorg/json/JSONObject;)V");
				JValue* __args = stackalloc JValue [1];
				// The JValue carries p0's JNI handle, which Java receives as the JSONObject
				// argument.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_didFailWithError_Lorg_json_JSONObject_, __args);
			}

			/// <summary>
			/// No arguments, so the void call passes only the receiver and the cached method ID.
			/// </summary>
			public void DidClickCancel ()
			{
				if (id_didClickCancel == IntPtr.Zero)
					id_didClickCancel = JNIEnv.GetMethodID (class_ref, "didClickCancel", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_didClickCancel);
			}

			/// <summary>
			/// Named in the interface's Register attribute with this invoker's type and assembly.
			/// The runtime calls it when a managed class implementing the interface is exposed to
			/// Java.
			/// </summary>
			static Delegate GetDidClickCancelHandler ()
			{
				if (cb_didClickCancel == null)
					cb_didClickCancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DidClickCancel);
				return cb_didClickCancel;
			}

			/// <summary>
			/// Called by Java on a managed implementation; the receiver is borrowed, so
			/// DoNotTransfer is used.
			/// </summary>
			private static void n_DidClickCancel (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves to the managed object that implements the interface and dispatches
				// through the interface, so the implementer's method runs.
				global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.DidClickCancel ();
			}

			static Delegate GetDidFailWithError_Lorg_json_JSONObject_Handler ()
			{
				if (cb_didFailWithError_Lorg_json_JSONObject_ == null)
					cb_didFailWithError_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidFailWithError_Lorg_json_JSONObject_);
				return cb_didFailWithError_Lorg_json_JSONObject_;
			}

			private static void n_DidFailWithError_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The JSONObject argument is wrapped as a borrowed reference before it is handed
				// to the implementer.
				global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.DidFailWithError (p0);
			}

			/// <summary>
			/// Handler for didLinkAccount, built lazily and shared like the other interface
			/// callbacks.
			/// </summary>
			static Delegate GetDidLinkAccount_Lorg_json_JSONObject_Handler ()
			{
				if (cb_didLinkAccount_Lorg_json_JSONObject_ == null)
					cb_didLinkAccount_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidLinkAccount_Lorg_json_JSONObject_);
				return cb_didLinkAccount_Lorg_json_JSONObject_;
			}

			private static void n_DidLinkAccount_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PlaidWebviewControl.IPlaidWebviewControlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.DidLinkAccount (p0);
			}

			/// <summary>
			/// Same pattern as DidFailWithError, using its own cached method ID.
			/// </summary>
			public unsafe void DidLinkAccount (global::Org.Json.JSONObject p0)
			{
				if (id_didLinkAccount_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_didLinkAccount_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "didLinkAccount", "(Lorg/json/JSONObject;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_didLinkAccount_Lorg_json_JSONObject_, __args);
			}
		}

		/// <summary>
		/// The third Register argument names the invoker type. The runtime uses it to wrap Java
		/// objects that implement this interface and have no managed peer. Each member's Register
		/// attribute points to its n_ callback in that invoker, so a managed implementation can be
		/// called from Java.
		/// </summary>
		[Register ("com/quavivo/aar/PlaidWebviewControl$PlaidWebviewControlInterface", "", "Com.Quavivo.Aar.PlaidWebviewControl/IPlaidWebviewControlInterfaceInvoker")]
		public interface IPlaidWebviewControlInterface : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl$PlaidWebviewControlInterface']/method[@name='didClickCancel' and count(parameter)=0]"
			[Register ("didClickCancel", "()V", "GetDidClickCancelHandler:Com.Quavivo.Aar.PlaidWebviewControl/IPlaidWebviewControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidClickCancel ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl$PlaidWebviewControlInterface']/method[@name='didFailWithError' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("didFailWithError", "(Lorg/json/JSONObject;)V", "GetDidFailWithError_Lorg_json_JSONObject_Handler:Com.Quavivo.Aar.PlaidWebviewControl/IPlaidWebviewControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidFailWithError (global::Org.Json.JSONObject p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PlaidWebviewControl$PlaidWebviewControlInterface']/method[@name='didLinkAccount' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("didLinkAccount", "(Lorg/json/JSONObject;)V", "GetDidLinkAccount_Lorg_json_JSONObject_Handler:Com.Quavivo.Aar.PlaidWebviewControl/IPlaidWebviewControlInterfaceInvoker, NORNENIABindingDroidLib")]
			void DidLinkAccount (global::Org.Json.JSONObject p0);
		}
	}
}
