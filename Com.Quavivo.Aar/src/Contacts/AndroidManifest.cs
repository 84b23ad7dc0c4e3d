/*
 * Connects the Java class com.quavivo.aar.Contacts.ContactAccessor to its managed peer in both
 * directions across JNI. Managed calls to the virtual helpers and the field properties are
 * marshaled into Java through the shared _members lookup. Each n_ method takes a call from Java,
 * resolves the managed peer and its arguments, runs the managed implementation and marshals the
 * result back. Every handler getter builds its delegate once and caches it in a static field, and
 * the Register attribute names that getter so the runtime can wire the Java native method to it.
 * ContactAccessorInvoker fills in the abstract members for Java objects with no managed subclass
 * by calling the Java implementations.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar.Contacts {
	public abstract partial class ContactAccessor {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='buildPopulationSet' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("buildPopulationSet", "(Lorg/json/JSONObject;)Ljava/util/HashMap;", "GetBuildPopulationSet_Lorg_json_JSONObject_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Boolean>? BuildPopulationSet (global::Org.Json.JSONObject? options)
		{
			// The try/finally only keeps options reachable until the Java call has returned. The
			// handle is read straight from the peer, so no local reference is created here and
			// none needs freeing.
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null options becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// peer's existing handle is passed and no new reference is made.
				__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				// The key joins the Java method name with its JNI signature, and both must match
				// the Java declaration or the method lookup fails at run time. Virtual invocation
				// lets a managed override that calls base reach the Java implementation instead of
				// looping back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("buildPopulationSet.(Lorg/json/JSONObject;)Ljava/util/HashMap;", this, __args);
				// TransferLocalRef hands the returned local reference to the JavaDictionary
				// wrapper, which then owns it; a Java null gives a null result.
				return JavaDictionary<string, global::Java.Lang.Boolean>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Without this, options could be collected and its Java reference released while
				// Java is still using the argument.
				GC.KeepAlive (options);
			}
		}

		/// <summary>
		/// Keeping the delegate in a static field roots it for as long as Java may call through it.
		/// A collected delegate would leave Java holding a dead function pointer.
		/// </summary>
		private static Delegate? cb_buildPopulationSet_Lorg_json_JSONObject_;
#pragma warning disable 0169
		/// <summary>
		/// The third argument of the Register attribute above names this getter, and the runtime
		/// calls it when it registers native methods for a managed subclass. Because of the null
		/// check, later calls return the same delegate.
		/// </summary>
		private static Delegate GetBuildPopulationSet_Lorg_json_JSONObject_Handler ()
		{
			if (cb_buildPopulationSet_Lorg_json_JSONObject_ == null)
				cb_buildPopulationSet_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_BuildPopulationSet_Lorg_json_JSONObject_);
			return cb_buildPopulationSet_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Entry point for Java calls to buildPopulationSet. It uses DoNotTransfer for this and
		/// options because those references belong to the Java caller's frame. The managed call
		/// dispatches to any override, and the dictionary is then turned into a fresh local
		/// reference that Java takes as the return value.
		/// </summary>
		static IntPtr n_BuildPopulationSet_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.Contacts.ContactAccessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var options = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_options, JniHandleOwnership.DoNotTransfer);
			// A null dictionary from the override goes back to Java as null.
			var __ret = JavaDictionary<string, global::Java.Lang.Boolean>.ToLocalJniHandle (__this.BuildPopulationSet (options));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='getContactById' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getContactById", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetContactById_Ljava_lang_String_Handler")]
		public abstract global::Org.Json.JSONObject? GetContactById (string? p0);

		/// <summary>
		/// Cache for the one-argument getContactById callback, kept apart from the two-argument
		/// overload because each JNI signature registers its own native method.
		/// </summary>
		private static Delegate? cb_getContactById_Ljava_lang_String_;
#pragma warning disable 0169
		private static Delegate GetGetContactById_Ljava_lang_String_Handler ()
		{
			if (cb_getContactById_Ljava_lang_String_ == null)
				cb_getContactById_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetContactById_Ljava_lang_String_);
			return cb_getContactById_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java String argument arrives as a handle and is converted into a managed string; a
		/// null handle gives a null p0.
		/// </summary>
		static IntPtr n_GetContactById_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.Contacts.ContactAccessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle makes a new local reference for the JSONObject result, and
			// Java takes it over as the method's return value.
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetContactById (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='getContactById' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONArray']]"
		[Register ("getContactById", "(Ljava/lang/String;Lorg/json/JSONArray;)Lorg/json/JSONObject;", "GetGetContactById_Ljava_lang_String_Lorg_json_JSONArray_Handler")]
		public abstract global::Org.Json.JSONObject? GetContactById (string? p0, global::Org.Json.JSONArray? p1);

		private static Delegate? cb_getContactById_Ljava_lang_String_Lorg_json_JSONArray_;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPLL_L cast must agree with the handler's parameter list, which here has
		/// two reference arguments and a reference return.
		/// </summary>
		private static Delegate GetGetContactById_Ljava_lang_String_Lorg_json_JSONArray_Handler ()
		{
			if (cb_getContactById_Ljava_lang_String_Lorg_json_JSONArray_ == null)
				cb_getContactById_Ljava_lang_String_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetContactById_Ljava_lang_String_Lorg_json_JSONArray_);
			return cb_getContactById_Ljava_lang_String_Lorg_json_JSONArray_;
		}

		/// <summary>
		/// Handles the two-argument overload. p1 resolves to its existing managed peer, or to a new
		/// wrapper, without taking over the caller's reference.
		/// </summary>
		static IntPtr n_GetContactById_Ljava_lang_String_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.Contacts.ContactAccessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetContactById (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='getContacts' and count(parameter)=0]"
		[Register ("getContacts", "()V", "GetGetContactsHandler")]
		public abstract void GetContacts ();

		private static Delegate? cb_getContacts;
#pragma warning disable 0169
		/// <summary>
		/// The cast to _JniMarshal_PP_V must agree with n_GetContacts, which takes only the
		/// environment and this pointers and returns nothing, matching the ()V signature.
		/// </summary>
		private static Delegate GetGetContactsHandler ()
		{
			if (cb_getContacts == null)
				cb_getContacts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetContacts);
			return cb_getContacts;
		}

		/// <summary>
		/// This callback only resolves the peer and runs the override, with no arguments or return
		/// value to convert.
		/// </summary>
		static void n_GetContacts (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.Contacts.ContactAccessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContacts ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='getJsonString' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
		[Register ("getJsonString", "(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/String;", "GetGetJsonString_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		protected virtual unsafe string? GetJsonString (global::Org.Json.JSONObject? obj, string? property)
		{
			// property needs its own Java string, a local reference that this method owns and must
			// delete. obj needs none because its peer handle is passed directly.
			var native_property = JNIEnv.NewString (property);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				__args [1] = new JniArgumentValue (native_property);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getJsonString.(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// The returned Java string is converted to a managed string and its local
				// reference is released; a Java null returns null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting in finally frees the reference even when the Java call throws, so
				// repeated calls don't fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_property);
				GC.KeepAlive (obj);
			}
		}

		private static Delegate? cb_getJsonString_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		private static Delegate GetGetJsonString_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_getJsonString_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_getJsonString_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetJsonString_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_getJsonString_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Here Java is the caller. The strings coming in are wrapped without taking ownership.
		/// </summary>
		static IntPtr n_GetJsonString_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj, IntPtr native_property)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.Contacts.ContactAccessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var obj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_obj, JniHandleOwnership.DoNotTransfer);
			var property = global::Android.Runtime.JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
			// NewString creates the Java string returned to the caller. There is no
			// DeleteLocalRef, unlike the outgoing call, because Java takes over the returned local
			// reference.
			IntPtr __ret = JNIEnv.NewString (__this.GetJsonString (obj, property));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='isRequired' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.HashMap&lt;java.lang.String, java.lang.Boolean&gt;']]"
		[Register ("isRequired", "(Ljava/lang/String;Ljava/util/HashMap;)Z", "GetIsRequired_Ljava_lang_String_Ljava_util_HashMap_Handler")]
		protected virtual unsafe bool IsRequired (string? key, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Boolean>? map)
		{
			// Both arguments need new local references here: the key as a Java string and the map
			// through JavaDictionary's conversion. A null key becomes Java null.
			var native_key = JNIEnv.NewString (key);
			var native_map = JavaDictionary<string, global::Java.Lang.Boolean>.ToLocalJniHandle (map);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_map);
				// The result is a primitive boolean, so, unlike the object-returning calls, there
				// is no returned reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRequired.(Ljava/lang/String;Ljava/util/HashMap;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_map);
				// Keeps the managed dictionary reachable until the Java call has finished with the
				// reference made from it.
				GC.KeepAlive (map);
			}
		}

		private static Delegate? cb_isRequired_Ljava_lang_String_Ljava_util_HashMap_;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPLL_Z cast fixes two reference arguments and a boolean return, and it
		/// must agree with n_IsRequired's signature.
		/// </summary>
		private static Delegate GetIsRequired_Ljava_lang_String_Ljava_util_HashMap_Handler ()
		{
			if (cb_isRequired_Ljava_lang_String_Ljava_util_HashMap_ == null)
				cb_isRequired_Ljava_lang_String_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_IsRequired_Ljava_lang_String_Ljava_util_HashMap_);
			return cb_isRequired_Ljava_lang_String_Ljava_util_HashMap_;
		}

		/// <summary>
		/// Called from Java's isRequired. The key and map are wrapped from the caller's references
		/// without taking ownership, and the bool returned by the managed method goes back to Java
		/// unchanged.
		/// </summary>
		static bool n_IsRequired_Ljava_lang_String_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_map)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.Contacts.ContactAccessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			var map = JavaDictionary<string, global::Java.Lang.Boolean>.FromJniHandle (native_map, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.IsRequired (key, map);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("remove", "(Ljava/lang/String;)Z", "GetRemove_Ljava_lang_String_Handler")]
		public abstract bool Remove (string? p0);

		/// <summary>
		/// Cache for remove(String). The Java method returns a primitive boolean, so the callback
		/// returns bool rather than a handle.
		/// </summary>
		private static Delegate? cb_remove_Ljava_lang_String_;
#pragma warning disable 0169
		private static Delegate GetRemove_Ljava_lang_String_Handler ()
		{
			if (cb_remove_Ljava_lang_String_ == null)
				cb_remove_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Remove_Ljava_lang_String_);
			return cb_remove_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts p0 and forwards it to the managed Remove implementation, and Java sees whatever
		/// value that implementation returns.
		/// </summary>
		static bool n_Remove_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.Contacts.ContactAccessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.Remove (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='save' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("save", "(Lorg/json/JSONObject;)Ljava/lang/String;", "GetSave_Lorg_json_JSONObject_Handler")]
		public abstract string? Save (global::Org.Json.JSONObject? p0);

		private static Delegate? cb_save_Lorg_json_JSONObject_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate after building it on first request.
		/// </summary>
		private static Delegate GetSave_Lorg_json_JSONObject_Handler ()
		{
			if (cb_save_Lorg_json_JSONObject_ == null)
				cb_save_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Save_Lorg_json_JSONObject_);
			return cb_save_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// The JSONObject argument is resolved as a peer of the caller's reference, not taken over.
		/// </summary>
		static IntPtr n_Save_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.Contacts.ContactAccessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned managed string becomes a new Java string, and a null result goes back
			// to Java as null.
			IntPtr __ret = JNIEnv.NewString (__this.Save (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='search' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='org.json.JSONObject']]"
		[Register ("search", "(Lorg/json/JSONArray;Lorg/json/JSONObject;)Lorg/json/JSONArray;", "GetSearch_Lorg_json_JSONArray_Lorg_json_JSONObject_Handler")]
		public abstract global::Org.Json.JSONArray? Search (global::Org.Json.JSONArray? p0, global::Org.Json.JSONObject? p1);

		private static Delegate? cb_search_Lorg_json_JSONArray_Lorg_json_JSONObject_;
#pragma warning disable 0169
		private static Delegate GetSearch_Lorg_json_JSONArray_Lorg_json_JSONObject_Handler ()
		{
			if (cb_search_Lorg_json_JSONArray_Lorg_json_JSONObject_ == null)
				cb_search_Lorg_json_JSONArray_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Search_Lorg_json_JSONArray_Lorg_json_JSONObject_);
			return cb_search_Lorg_json_JSONArray_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Both JSON arguments resolve as peers of the caller's references, and the resulting
		/// JSONArray goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Search_Lorg_json_JSONArray_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.Contacts.ContactAccessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.Search (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='searchEX' and count(parameter)=0]"
		[Register ("searchEX", "()Lorg/json/JSONArray;", "GetSearchEXHandler")]
		public abstract global::Org.Json.JSONArray? SearchEX ();

		private static Delegate? cb_searchEX;
#pragma warning disable 0169
		private static Delegate GetSearchEXHandler ()
		{
			if (cb_searchEX == null)
				cb_searchEX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SearchEX);
			return cb_searchEX;
		}

		/// <summary>
		/// With no arguments to convert, the peer is resolved and its result is turned into a local
		/// reference in one expression.
		/// </summary>
		static IntPtr n_SearchEX (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Quavivo.Aar.Contacts.ContactAccessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SearchEX ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/field[@name='LOG_TAG']"
		[Register ("LOG_TAG")]
		[global::Android.Runtime.Annotation ("Ljava/lang/String;")]
		protected string? LogTag {
			// Each read goes through JNI to the Java field LOG_TAG. Nothing is cached on the
			// managed side, so a change made in Java is seen at once.
			get {
				// The id joins the field name with its JNI type; it must match the Java
				// declaration or the field lookup fails at run time.
				const string __id = "LOG_TAG.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The field value arrives as a new local reference, which GetString converts to a
				// managed string and then releases.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "LOG_TAG.Ljava/lang/String;";
				// A null value becomes a null Java reference, which clears the field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// SetValue stores the reference in the Java field, and from then on the field
					// holds the object, so the local reference can be freed right after.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/field[@name='mApp']"
		[Register ("mApp")]
		[global::Android.Runtime.Annotation ("Landroid/content/Context;")]
		protected global::Android.Content.Context? MApp {
			get {
				const string __id = "mApp.Landroid/content/Context;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObject reuses a managed peer already registered for this Context, or
				// otherwise wraps the reference. Either way TransferLocalRef consumes the returned
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mApp.Landroid/content/Context;";
				// ToLocalJniHandle makes a fresh local reference for the Context peer, and the
				// finally block deletes it once the field has been written.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/field[@name='parent']"
		[Register ("parent")]
		[global::Android.Runtime.Annotation ("Lcom/quavivo/aar/JSWebviewInterface;")]
		protected global::Com.Quavivo.Aar.JSWebviewInterface? Parent {
			get {
				// The JNI type in the id must name the JSWebviewInterface class exactly, matching
				// the Annotation above.
				const string __id = "parent.Lcom/quavivo/aar/JSWebviewInterface;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.JSWebviewInterface> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "parent.Lcom/quavivo/aar/JSWebviewInterface;";
				// Same ownership as the other setters: a temporary local reference that is stored
				// into the field and then deleted.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}

	partial class ContactAccessorInvoker {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='getContactById' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getContactById", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetContactById_Ljava_lang_String_Handler")]
		public override unsafe global::Org.Json.JSONObject? GetContactById (string? p0)
		{
			// No managed override exists for objects handled by the invoker. So p0 becomes a Java
			// string and InvokeAbstractObjectMethod calls the Java implementation, dispatching
			// virtually on the Java object.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getContactById.(Ljava/lang/String;)Lorg/json/JSONObject;", this, __args);
				// A Java null result comes back as null. Otherwise the returned peer takes over
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='getContactById' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONArray']]"
		[Register ("getContactById", "(Ljava/lang/String;Lorg/json/JSONArray;)Lorg/json/JSONObject;", "GetGetContactById_Ljava_lang_String_Lorg_json_JSONArray_Handler")]
		public override unsafe global::Org.Json.JSONObject? GetContactById (string? p0, global::Org.Json.JSONArray? p1)
		{
			// Only p0 needs a temporary Java string. p1 is passed by its existing handle and only
			// needs to stay reachable.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getContactById.(Ljava/lang/String;Lorg/json/JSONArray;)Lorg/json/JSONObject;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='getContacts' and count(parameter)=0]"
		[Register ("getContacts", "()V", "GetGetContactsHandler")]
		public override unsafe void GetContacts ()
		{
			// The null argument pointer fits the ()V signature, which takes no arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("getContacts.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("remove", "(Ljava/lang/String;)Z", "GetRemove_Ljava_lang_String_Handler")]
		public override unsafe bool Remove (string? p0)
		{
			// The Java string for p0 is freed in finally whether the call returns true, returns
			// false or throws.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("remove.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='save' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("save", "(Lorg/json/JSONObject;)Ljava/lang/String;", "GetSave_Lorg_json_JSONObject_Handler")]
		public override unsafe string? Save (global::Org.Json.JSONObject? p0)
		{
			// p0 is passed by handle, so the only cleanup is keeping it reachable. The returned
			// Java string is converted and its local reference released.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("save.(Lorg/json/JSONObject;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='search' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='org.json.JSONObject']]"
		[Register ("search", "(Lorg/json/JSONArray;Lorg/json/JSONObject;)Lorg/json/JSONArray;", "GetSearch_Lorg_json_JSONArray_Lorg_json_JSONObject_Handler")]
		public override unsafe global::Org.Json.JSONArray? Search (global::Org.Json.JSONArray? p0, global::Org.Json.JSONObject? p1)
		{
			// Neither argument needs a new reference. Both handles come straight from their peers
			// and are kept alive until the call returns.
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("search.(Lorg/json/JSONArray;Lorg/json/JSONObject;)Lorg/json/JSONArray;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar.Contacts']/class[@name='ContactAccessor']/method[@name='searchEX' and count(parameter)=0]"
		[Register ("searchEX", "()Lorg/json/JSONArray;", "GetSearchEXHandler")]
		public override unsafe global::Org.Json.JSONArray? SearchEX ()
		{
			// With no arguments there is nothing to free, and the JSONArray peer takes over the
			// returned array reference.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("searchEX.()Lorg/json/JSONArray;", this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
