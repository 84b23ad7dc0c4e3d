/*
 * Wraps a Java location-tracking Android service, which is also a location listener, so managed
 * code can call into it and Java can call back into managed overrides. Each Java method has three
 * parts that cooperate. A public managed wrapper invokes the Java method through the shared
 * `_members` table, keyed by a name-plus-JNI-signature string. A static `n_` method is the entry
 * point Java reaches when the method runs on a managed peer; it looks up that peer and calls the
 * virtual wrapper or its override. A `Get...Handler` method lazily builds and caches the delegate
 * for that `n_` method in a `cb_` field, and the `Register` attributes name that handler as a
 * string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='GPSTracker']"
	[global::Android.Runtime.Register ("com/quavivo/aar/GPSTracker", DoNotGenerateAcw=true)]
	public class GPSTracker : global::Android.App.Service, global::Android.Locations.ILocationListener {
		/// <summary>
		/// Each `cb_` field holds the delegate its `Get...Handler` builds on first request, so
		/// later requests reuse that instance instead of wrapping the `n_` method again.
		/// </summary>
		static Delegate cb_getLastLocation;
		static Delegate cb_getLocation;
		static Delegate cb_locationPermissionRequired;
		static Delegate cb_onBind_Landroid_content_Intent_;
		static Delegate cb_onLocationChanged_Landroid_location_Location_;
		static Delegate cb_onProviderDisabled_Ljava_lang_String_;
		static Delegate cb_onProviderEnabled_Ljava_lang_String_;
		static Delegate cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		static Delegate cb_requestLocationPermission;
		static Delegate cb_sendLocationCoordinates;
		static Delegate cb_showSettingsAlert;
		static Delegate cb_stopUsingGPS;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name string in the `Register` attribute on the `LastLocation` getter rather
		/// than by a direct call, so renaming it breaks the link between the Java method and the
		/// managed property.
		/// </summary>
		static Delegate GetGetLastLocationHandler ()
		{
			if (cb_getLastLocation == null)
				cb_getLastLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastLocation);
			return cb_getLastLocation;
		}

		/// <summary>
		/// Resolves the managed peer for the Java object and reads `LastLocation`, so an override
		/// in a managed subclass is honoured, then returns a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetLastLocation (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` leaves the caller's reference alone; the peer lookup only borrows
			// it.
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LastLocation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='GPSTracker']/field[@name='LOG_TAG']"
		[Register ("LOG_TAG")]
		public static string LogTag {
			get {
				// Reads the static Java field on every access rather than caching it;
				// `TransferLocalRef` lets `GetString` release the field's local reference after
				// copying the text.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("LOG_TAG.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// `NewString` creates a local reference that the `finally` block deletes even if
				// `SetValue` throws, so repeated writes do not pile up local references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("LOG_TAG.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Wraps an existing Java instance; `transfer` decides whether this peer takes over and
		/// later releases the given reference.
		/// </summary>
		protected GPSTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar']/class[@name='GPSTracker']/constructor[@name='GPSTracker' and count(parameter)=1 and parameter[1][@type='com.quavivo.aar.JSWebviewInterface.MyCallbackInterface']]"
		[Register (".ctor", "(Lcom/quavivo/aar/JSWebviewInterface$MyCallbackInterface;)V", "")]
		public unsafe GPSTracker (global::Com.Quavivo.Aar.JSWebviewInterface.IMyCallbackInterface? callbackContext) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and this peer is being
			// attached to it, so creating a second Java instance must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `callbackContext` is passed to Java as a null reference, not rejected.
				__args [0] = new JniArgumentValue ((callbackContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callbackContext).Handle);
				// Passing `GetType()` lets a managed subclass get its own Java class instead of
				// the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/quavivo/aar/JSWebviewInterface$MyCallbackInterface;)V", GetType (), __args);
				// The handle is bound before `FinishCreateInstance` runs the Java constructor, so
				// any callback made during construction can resolve this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/quavivo/aar/JSWebviewInterface$MyCallbackInterface;)V", this, __args);
			} finally {
				// Keeps `callbackContext` reachable until the call ends, since only its raw handle
				// sits in `__args` and a collected wrapper could invalidate it mid-call.
				GC.KeepAlive (callbackContext);
			}
		}

		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocation);
			return cb_getLocation;
		}

		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `Location` may be null; a null result becomes `IntPtr.Zero`, which Java sees as
			// null.
			return JNIEnv.ToLocalJniHandle (__this.Location);
		}

		static Delegate GetLocationPermissionRequiredHandler ()
		{
			if (cb_locationPermissionRequired == null)
				cb_locationPermissionRequired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_LocationPermissionRequired);
			return cb_locationPermissionRequired;
		}

		static bool n_LocationPermissionRequired (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed `bool` is returned directly as the JNI boolean that the
			// `_JniMarshal_PP_Z` shape declares.
			return __this.LocationPermissionRequired ();
		}

		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Intent may be absent; a zero handle yields a null `arg0`, which is forwarded as
			// is.
			global::Android.Content.Intent? arg0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_arg0, JniHandleOwnership.DoNotTransfer);
			// Whatever binder `OnBind` returns, including null, is handed back to Java as a fresh
			// local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnBind (arg0));
			return __ret;
		}

		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? arg0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (arg0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				// For a managed subclass, `_members` makes this a non-virtual call to the Java
				// `onBind`, so `base.OnBind` inside an override reaches Java instead of looping
				// back into the override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;", this, __args);
				// `TransferLocalRef` gives ownership of the returned local reference to the
				// wrapper lookup, which releases it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (arg0);
			}
		}

		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLocationChanged_Landroid_location_Location_);
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Locations.Location? location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer);
			// The `!` only silences nullability analysis; a null location from Java is passed
			// through unchanged.
			__this.OnLocationChanged (location!);
		}

		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler")]
		public virtual unsafe void OnLocationChanged (global::Android.Locations.Location location)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null location is sent to Java as a null reference.
				__args [0] = new JniArgumentValue (location == null ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLocationChanged.(Landroid/location/Location;)V", this, __args);
			} finally {
				GC.KeepAlive (location);
			}
		}

		static Delegate GetOnProviderDisabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderDisabled_Ljava_lang_String_ == null)
				cb_onProviderDisabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProviderDisabled_Ljava_lang_String_);
			return cb_onProviderDisabled_Ljava_lang_String_;
		}

		static void n_OnProviderDisabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `GetString` copies the Java string into a managed string without deleting Java's
			// reference, which belongs to the caller of this callback.
			string? provider = JNIEnv.GetString (native_provider, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderDisabled (provider!);
		}

		[Register ("onProviderDisabled", "(Ljava/lang/String;)V", "GetOnProviderDisabled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProviderDisabled (string provider)
		{
			// The Java string created here lives only for this call; the `finally` block deletes
			// its local reference whether or not the Java method throws.
			IntPtr native_provider = JNIEnv.NewString (provider);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_provider);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onProviderDisabled.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_provider);
			}
		}

		static Delegate GetOnProviderEnabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderEnabled_Ljava_lang_String_ == null)
				cb_onProviderEnabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProviderEnabled_Ljava_lang_String_);
			return cb_onProviderEnabled_Ljava_lang_String_;
		}

		static void n_OnProviderEnabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? provider = JNIEnv.GetString (native_provider, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderEnabled (provider!);
		}

		[Register ("onProviderEnabled", "(Ljava/lang/String;)V", "GetOnProviderEnabled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProviderEnabled (string provider)
		{
			IntPtr native_provider = JNIEnv.NewString (provider);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_provider);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onProviderEnabled.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_provider);
			}
		}

		static Delegate GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler ()
		{
			if (cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == null)
				cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_);
			return cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		}

		static void n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider, int native_status, IntPtr native_extras)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? provider = JNIEnv.GetString (native_provider, JniHandleOwnership.DoNotTransfer);
			// The raw int is cast straight to `Availability` with no range check, so a status
			// outside the named values arrives as an unnamed enum value.
			global::Android.Locations.Availability status = (global::Android.Locations.Availability) native_status;
			global::Android.OS.Bundle? extras = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_extras, JniHandleOwnership.DoNotTransfer);
			// `provider` and `extras` can still be null despite the `!`; the override receives
			// whatever Java sent.
			__this.OnStatusChanged (provider!, status, extras!);
		}

		[Register ("onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V", "GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler")]
		public virtual unsafe void OnStatusChanged (string provider, [global::Android.Runtime.GeneratedEnum] global::Android.Locations.Availability status, global::Android.OS.Bundle extras)
		{
			IntPtr native_provider = JNIEnv.NewString (provider);
			try {
				// The three slots follow the Java parameter order: string, int, Bundle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_provider);
				__args [1] = new JniArgumentValue ((int) status);
				__args [2] = new JniArgumentValue (extras == null ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStatusChanged.(Ljava/lang/String;ILandroid/os/Bundle;)V", this, __args);
			} finally {
				// Both cleanups run in `finally`: the string reference is freed, and `extras`
				// stays reachable until the Java call has used its handle.
				JNIEnv.DeleteLocalRef (native_provider);
				GC.KeepAlive (extras);
			}
		}

		static Delegate GetRequestLocationPermissionHandler ()
		{
			if (cb_requestLocationPermission == null)
				cb_requestLocationPermission = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_RequestLocationPermission);
			return cb_requestLocationPermission;
		}

		static bool n_RequestLocationPermission (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method, so a managed override decides the boolean that Java
			// receives.
			return __this.RequestLocationPermission ();
		}

		static Delegate GetSendLocationCoordinatesHandler ()
		{
			if (cb_sendLocationCoordinates == null)
				cb_sendLocationCoordinates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SendLocationCoordinates);
			return cb_sendLocationCoordinates;
		}

		static void n_SendLocationCoordinates (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Only dispatches to the virtual method; there is no result to marshal back.
			__this.SendLocationCoordinates ();
		}

		static Delegate GetShowSettingsAlertHandler ()
		{
			if (cb_showSettingsAlert == null)
				cb_showSettingsAlert = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowSettingsAlert);
			return cb_showSettingsAlert;
		}

		static void n_ShowSettingsAlert (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowSettingsAlert ();
		}

		static Delegate GetStopUsingGPSHandler ()
		{
			if (cb_stopUsingGPS == null)
				cb_stopUsingGPS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopUsingGPS);
			return cb_stopUsingGPS;
		}

		static void n_StopUsingGPS (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavivo.Aar.GPSTracker __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.GPSTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopUsingGPS ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='GPSTracker']/method[@name='getLastLocation' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONObject LastLocation {
			// The `Register` attribute sits on the getter because the Java method
			// `getLastLocation` is exposed as a property read, not a method.
			[Register ("getLastLocation", "()Lorg/json/JSONObject;", "GetGetLastLocationHandler")]
			get {
				const string __id = "getLastLocation.()Lorg/json/JSONObject;";
				// A null argument pointer is fine here because the Java method takes no
				// parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Unlike `Location`, this property is declared non-nullable; the `!` asserts that
				// Java returns an object and performs no check.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='GPSTracker']/method[@name='getLocation' and count(parameter)=0]"
		public virtual unsafe global::Android.Locations.Location? Location {
			[Register ("getLocation", "()Landroid/location/Location;", "GetGetLocationHandler")]
			get {
				const string __id = "getLocation.()Landroid/location/Location;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Nullable result: a null from Java yields a null `Location` rather than an
				// exception.
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='GPSTracker']/method[@name='locationPermissionRequired' and count(parameter)=0]"
		[Register ("locationPermissionRequired", "()Z", "GetLocationPermissionRequiredHandler")]
		public virtual unsafe bool LocationPermissionRequired ()
		{
			// The id joins the Java name and its JNI signature, `()Z` meaning no parameters and a
			// boolean result; `_members` resolves the method ID from this exact string.
			const string __id = "locationPermissionRequired.()Z";
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='GPSTracker']/method[@name='requestLocationPermission' and count(parameter)=0]"
		[Register ("requestLocationPermission", "()Z", "GetRequestLocationPermissionHandler")]
		public virtual unsafe bool RequestLocationPermission ()
		{
			const string __id = "requestLocationPermission.()Z";
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='GPSTracker']/method[@name='sendLocationCoordinates' and count(parameter)=0]"
		[Register ("sendLocationCoordinates", "()V", "GetSendLocationCoordinatesHandler")]
		public virtual unsafe void SendLocationCoordinates ()
		{
			const string __id = "sendLocationCoordinates.()V";
			// Same dispatch as the other wrappers: virtual for this class itself, non-virtual when
			// reached through a managed subclass.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='GPSTracker']/method[@name='showSettingsAlert' and count(parameter)=0]"
		[Register ("showSettingsAlert", "()V", "GetShowSettingsAlertHandler")]
		public virtual unsafe void ShowSettingsAlert ()
		{
			const string __id = "showSettingsAlert.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='GPSTracker']/method[@name='stopUsingGPS' and count(parameter)=0]"
		[Register ("stopUsingGPS", "()V", "GetStopUsingGPSHandler")]
		public virtual unsafe void StopUsingGPS ()
		{
			const string __id = "stopUsingGPS.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Ties the JNI class name to this managed type; every wrapper, field access and
		/// constructor call above resolves its Java members through this one table, built when the
		/// type is initialised.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/GPSTracker", typeof (GPSTracker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the shared base-class machinery look up members in this class's table instead
			// of the base service's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// `ThresholdClass` and `ThresholdType` mark where dispatch switches: for instances of
			// a managed subclass, calls are made non-virtually against this Java class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// `new` hides the inherited `class_ref`, so code referencing it through this type gets
		/// this Java class's handle rather than the base service's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

	}
}
