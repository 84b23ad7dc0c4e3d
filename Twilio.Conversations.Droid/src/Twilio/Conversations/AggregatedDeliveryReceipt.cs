/*
 * Lets C# code read a Java object's delivery counts and a nested Java enum through JNI. Each C#
 * property getter calls the matching Java getter through the shared _members table and wraps the
 * returned local reference in a managed object. Calls also run the other way: each n_ method lets
 * Java reach a C# override of a property, and the Get...Handler next to it builds that callback
 * delegate on first use and keeps it. DeliveryAmount reads its three constants from Java static
 * fields on every access and passes FromInt, ValueOf and Values on to Java static methods.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations
{
	/// <summary>
	/// Binds this type to the named Java class; DoNotGenerateAcw stops a Java callable wrapper
	/// being emitted for this class itself, because the Java class already exists.
	/// </summary>
	[Register ("com/twilio/conversations/AggregatedDeliveryReceipt", DoNotGenerateAcw=true)]
	public class AggregatedDeliveryReceipt : Java.Lang.Object
	{
		/// <summary>
		/// One lookup table for the whole class: it finds the Java class once and caches method IDs
		/// under the "name.signature" keys used below. The nested DeliveryAmount keeps its own
		/// separate table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/AggregatedDeliveryReceipt", typeof (AggregatedDeliveryReceipt));

		/// <summary>
		/// Hands the base class this table, so member lookups run against this Java class rather
		/// than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdClass, this names the C# type that maps exactly onto the Java
		/// class. An instance whose runtime type differs is a C# subclass, and the Invoke helpers
		/// use that difference to choose between virtual and non-virtual Java calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Keeping whole subclass")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Keeping whole subclass")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Borrowed handle of the Java class reference held by _members; callers must not delete
		/// it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The 'new' modifier hides the inherited class_ref, so code in this assembly gets this
		/// Java class and not java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer decides whether the wrapper takes over the
		/// handle and later releases it, or leaves it with the caller. No other constructor is
		/// declared, so C# cannot create a new Java object of this class.
		/// </summary>
		protected AggregatedDeliveryReceipt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate for getDelivered; it stays null until the runtime first asks
		/// for the handler.
		/// </summary>
		static Delegate cb_getDelivered;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Delivered's getter names this method, and the runtime finds it
		/// by that name when it registers native methods for a C# subclass. The delegate is stored
		/// in a static field so it stays reachable while Java can still call it.
		/// </summary>
		static Delegate GetGetDeliveredHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetDelivered so that a C# exception is
			// handled at the JNI boundary and does not unwind through Java frames.
			if (cb_getDelivered == null)
				cb_getDelivered = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDelivered);
			return cb_getDelivered;
		}

		/// <summary>
		/// Java calls this entry point. It finds the C# object for native__this with DoNotTransfer,
		/// because that reference belongs to the JNI caller's frame. It then reads the virtual
		/// Delivered property so a subclass override runs, and returns the result as a new local
		/// reference that Java will own.
		/// </summary>
		static IntPtr n_GetDelivered (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Delivered);
		}
#pragma warning restore 0169

		static Delegate cb_getFailed;
#pragma warning disable 0169
		/// <summary>
		/// Works the same way as the getDelivered handler, but for getFailed.
		/// </summary>
		static Delegate GetGetFailedHandler ()
		{
			if (cb_getFailed == null)
				cb_getFailed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFailed);
			return cb_getFailed;
		}

		/// <summary>
		/// Uses the same ownership rules as n_GetDelivered: the incoming reference is borrowed and
		/// the returned one is new.
		/// </summary>
		static IntPtr n_GetFailed (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Failed);
		}
#pragma warning restore 0169

		static Delegate cb_getRead;
#pragma warning disable 0169
		/// <summary>
		/// Works the same way as the getDelivered handler, but for getRead.
		/// </summary>
		static Delegate GetGetReadHandler ()
		{
			if (cb_getRead == null)
				cb_getRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRead);
			return cb_getRead;
		}

		static IntPtr n_GetRead (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Read);
		}
#pragma warning restore 0169

		static Delegate cb_getSent;
#pragma warning disable 0169
		/// <summary>
		/// Works the same way as the getDelivered handler, but for getSent.
		/// </summary>
		static Delegate GetGetSentHandler ()
		{
			if (cb_getSent == null)
				cb_getSent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSent);
			return cb_getSent;
		}

		static IntPtr n_GetSent (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Sent);
		}
#pragma warning restore 0169

		static Delegate cb_getTotal;
#pragma warning disable 0169
		/// <summary>
		/// Uses a different delegate shape from the other handlers, because getTotal returns an int
		/// rather than an object.
		/// </summary>
		static Delegate GetGetTotalHandler ()
		{
			if (cb_getTotal == null)
				cb_getTotal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTotal);
			return cb_getTotal;
		}

		/// <summary>
		/// The int result passes through JNI as a plain value, so no local reference is created or
		/// handed back.
		/// </summary>
		static int n_GetTotal (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Total;
		}
#pragma warning restore 0169

		static Delegate cb_getUndelivered;
#pragma warning disable 0169
		/// <summary>
		/// Works the same way as the getDelivered handler, but for getUndelivered.
		/// </summary>
		static Delegate GetGetUndeliveredHandler ()
		{
			if (cb_getUndelivered == null)
				cb_getUndelivered = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUndelivered);
			return cb_getUndelivered;
		}

		static IntPtr n_GetUndelivered (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Undelivered);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt']/method[@name='getDelivered' and count(parameter)=0]"
		public virtual unsafe global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount Delivered {
			// The third Register argument names the handler that connects Java's getDelivered to
			// this getter when a C# subclass overrides it.
			[Register ("getDelivered", "()Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;", "GetGetDeliveredHandler")]
			get {
				// The key is the Java method name joined to its JNI signature; _members resolves
				// it once and caches the result.
				const string __id = "getDelivered.()Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;";
		
				// For a plain instance this is a normal virtual call. For a C# subclass it is
				// non-virtual, so base.Delivered inside an override runs the Java code instead of
				// looping back through n_GetDelivered.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to GetObject, which releases
				// it; the result can be a C# object that already exists for the same Java object.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt']/method[@name='getFailed' and count(parameter)=0]"
		public virtual unsafe global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount Failed {
			[Register ("getFailed", "()Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;", "GetGetFailedHandler")]
			get {
				const string __id = "getFailed.()Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;";
		
				// Uses the same dispatch and reference ownership rules as Delivered.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt']/method[@name='getRead' and count(parameter)=0]"
		public virtual unsafe global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount Read {
			[Register ("getRead", "()Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;", "GetGetReadHandler")]
			get {
				const string __id = "getRead.()Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;";
		
				// Uses the same dispatch and reference ownership rules as Delivered.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt']/method[@name='getSent' and count(parameter)=0]"
		public virtual unsafe global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount Sent {
			[Register ("getSent", "()Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;", "GetGetSentHandler")]
			get {
				const string __id = "getSent.()Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;";
		
				// Uses the same dispatch and reference ownership rules as Delivered.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt']/method[@name='getTotal' and count(parameter)=0]"
		public virtual unsafe int Total {
			[Register ("getTotal", "()I", "GetGetTotalHandler")]
			get {
				const string __id = "getTotal.()I";
		
				// The Java int comes back by value, so there is no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt']/method[@name='getUndelivered' and count(parameter)=0]"
		public virtual unsafe global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount Undelivered {
			[Register ("getUndelivered", "()Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;", "GetGetUndeliveredHandler")]
			get {
				const string __id = "getUndelivered.()Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;";
		
				// Uses the same dispatch and reference ownership rules as Delivered.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}


		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt.DeliveryAmount']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1834:Consider using 'StringBuilder.Append(char)' when applicable", Justification = "Target frameworks are out of our control.")]
		[Register ("com/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount", DoNotGenerateAcw=true)]
		public sealed class DeliveryAmount : global::Java.Lang.Enum {

			/// <summary>
			/// A separate lookup table for the nested Java enum; in the JNI name, $ marks the
			/// nested class. ALL, NONE and SOME are its constants.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount", typeof (DeliveryAmount));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Keeping whole subclass")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Keeping whole subclass")]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hides the outer class's class_ref as well as the base one, so code inside
			/// DeliveryAmount gets the enum's own class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1834:Consider using 'StringBuilder.Append(char)' when applicable", Justification = "Target frameworks are out of our control.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1819:Properties should not return arrays", Justification = "Target frameworks are out of our control.")]
			[Register ("ALL")]
			public static global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount All {
				get {
					// Reads the static field on every access, with no caching on the C# side. The
					// key is the field name plus its JNI type signature.
					var value = _members.StaticFields.GetObjectValue("ALL.Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;");
					// Ownership of the field's local reference passes to GetObject, so repeated
					// reads do not build up references.
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount>(value.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}
	
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1834:Consider using 'StringBuilder.Append(char)' when applicable", Justification = "Target frameworks are out of our control.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1819:Properties should not return arrays", Justification = "Target frameworks are out of our control.")]
			[Register ("NONE")]
			public static global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount None {
				get {
					// Reads the field the same way as All: a fresh Java lookup and a local
					// reference handed over on each access.
					var value = _members.StaticFields.GetObjectValue("NONE.Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;");
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount>(value.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}
	
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1834:Consider using 'StringBuilder.Append(char)' when applicable", Justification = "Target frameworks are out of our control.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1819:Properties should not return arrays", Justification = "Target frameworks are out of our control.")]
			[Register ("SOME")]
			public static global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount Some {
				get {
					// Reads the field the same way as All: a fresh Java lookup and a local
					// reference handed over on each access.
					var value = _members.StaticFields.GetObjectValue("SOME.Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;");
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount>(value.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}
	
			/// <summary>
			/// Only this assembly can wrap a reference as DeliveryAmount, and Java enum constants
			/// cannot be created with new, so every value comes from Java.
			/// </summary>
			internal DeliveryAmount (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt.DeliveryAmount']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// The empty third Register argument means there is no handler: Java never calls
				// back into C# for getValue, and the class is sealed anyway.
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";

					// Always uses virtual dispatch, so Java's own implementation runs for this
					// constant.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt.DeliveryAmount']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1834:Consider using 'StringBuilder.Append(char)' when applicable", Justification = "Target frameworks are out of our control.")]
			[Register ("fromInt", "(I)Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;", "")]
			public static unsafe global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;";
				// A one-slot argument buffer on the stack; it only has to last for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// A static call has no instance, so there is no virtual or non-virtual choice.
				// Java decides which constant an int maps to and what happens when no constant
				// matches.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt.DeliveryAmount']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1834:Consider using 'StringBuilder.Append(char)' when applicable", Justification = "Target frameworks are out of our control.")]
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;", "")]
			public static unsafe global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;";
				// Creates a Java string as a local reference. Java's enum valueOf matches it
				// against constant names, so "SOME" yields the same Java object that Some wraps.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Runs even when the Java call throws, so the string's local reference is
					// always released; each JNI frame has only a limited number of local reference
					// slots.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='AggregatedDeliveryReceipt.DeliveryAmount']/method[@name='values' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1834:Consider using 'StringBuilder.Append(char)' when applicable", Justification = "Target frameworks are out of our control.")]
			[Register ("values", "()[Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;", "")]
			public static unsafe global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount;";
		
				// Java's values() returns a new array of the constants in declaration order, so
				// changes to the array do not affect the enum.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a C# array of wrappers and, because of
				// TransferLocalRef, releases the Java array reference.
				return (Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.AggregatedDeliveryReceipt.DeliveryAmount));
			}

		}
	}
}
