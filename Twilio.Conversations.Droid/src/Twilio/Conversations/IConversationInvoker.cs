/*
 * Relays each IConversation member to a Java com.twilio.conversations.Conversation object through
 * JNI, and lets Java calls reach a managed implementation in the other direction. Managed calls go
 * through instance members that look up a JNI method ID once against class_ref, pack arguments
 * into a stack array of JValue, invoke the Java method and wrap any returned local reference as a
 * managed object. Java calls enter static n_ methods through lazily built delegates; these find
 * the managed peer, call the matching member and return its result as a new JNI reference. The
 * constructor creates class_ref, every method-ID lookup uses it, and Dispose releases it.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;

namespace Twilio.Conversations {
    /// <summary>
    /// Binds this class to the Java type com/twilio/conversations/Conversation.
    /// DoNotGenerateAcw=true means the Android build creates no Java callable wrapper for it,
    /// because this type only calls into a Java class that already exists and adds no Java-visible
    /// type of its own.
    /// </summary>
    [global::Android.Runtime.Register ("com/twilio/conversations/Conversation", DoNotGenerateAcw=true)]
    internal class IConversationInvoker : global::Java.Lang.Object, global::Twilio.Conversations.IConversation
    {
        /// <summary>
        /// Peer-member table for the Java Conversation class, created once and shared by every
        /// instance. java_class_ref and ThresholdType read from it. JniPeerMembers returns it so
        /// that the base Java.Lang.Object resolves members against this Java type. typeof
        /// (IConversationInvoker) becomes its ManagedPeerType.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Conversation", typeof (IConversationInvoker));

        /// <summary>
        /// JNI global reference to the runtime class of the wrapped Java object, which may be a
        /// subclass of Conversation rather than Conversation itself. The constructor sets it once.
        /// Each GetMethodID lookup below and ThresholdClass read it. Dispose releases it and leaves
        /// it at IntPtr.Zero, so after disposal no method ID can be looked up through it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Handle of the declared Java class Conversation, taken from _members, not the class of
        /// any particular instance. Validate tests incoming handles against it, so an object whose
        /// class extends Conversation passes the check.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Returns the shared static table, so every instance of this wrapper reports the same Java
        /// type to the base class. The attributes only hide the member from the debugger and from
        /// editor completion; they do not change behaviour.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object the per-instance class_ref as its threshold class. The
        /// value is the instance's own runtime class, so it can differ from java_class_ref. It
        /// reads IntPtr.Zero once Dispose has run.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Counterpart of ThresholdClass on the managed side. It returns the ManagedPeerType
        /// registered in _members, which is IConversationInvoker itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Turns a raw JNI handle into the managed IConversation. If the runtime already holds a
        /// peer for that Java object, it reuses the peer. transfer states whether the handle's
        /// reference is taken over (TransferLocalRef, TransferGlobalRef) or left with the caller
        /// (DoNotTransfer). A zero handle yields null.
        /// </summary>
        public static global::Twilio.Conversations.IConversation? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the constructor's base (...) argument, before the base class takes ownership
        /// of handle. A handle to an object that is not a Conversation therefore fails early with
        /// InvalidCastException. For example, a java.lang.String instance yields "Unable to convert
        /// instance of type 'java.lang.String' to type 'com.twilio.conversations.Conversation'." On
        /// success it returns handle unchanged.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.twilio.conversations.Conversation"));
            }
            return handle;
        }

        /// <summary>
        /// transfer controls how the base class owns handle. If Validate throws, construction stops
        /// and class_ref is never created, so Dispose has nothing of its own to release.
        /// </summary>
        public IConversationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference, which is valid only inside the current JNI
            // frame. It is promoted to a global reference so that class_ref outlives this call,
            // and the local reference is then deleted so it does not occupy a slot in the local
            // reference table. The order matters: deleting __h before NewGlobalRef would leave
            // nothing to promote.
            var __h = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (__h);
            JNIEnv.DeleteLocalRef (__h);
        }

        /// <summary>
        /// Releases this object's own global class reference before the base class disposes the
        /// object handle. The nonzero check together with the reset to IntPtr.Zero makes a second
        /// Dispose skip DeleteGlobalRef, so the reference is freed only once. The base call runs
        /// whatever the value of disposing.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Static cache of the delegate that lets a Java call of getAttributes reach
        /// n_GetAttributes. It stays null until GetGetAttributesHandler first runs and is then
        /// shared by all instances.
        /// </summary>
        static Delegate? cb_getAttributes;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate on first use and returns the same instance afterwards. The delegate
        /// type name spells the shape of n_GetAttributes: P for each IntPtr parameter (the JNI
        /// environment and the this object), then, after the underscore, L for the one object
        /// reference it returns.
        /// </summary>
        static Delegate GetGetAttributesHandler ()
        {
            if (cb_getAttributes == null)
                cb_getAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAttributes);
            return cb_getAttributes;
        }

        /// <summary>
        /// Entry point for a Java call of getAttributes on a managed implementation. DoNotTransfer
        /// leaves native__this owned by the JNI caller, and ! asserts that a peer is found. The
        /// managed JsonAttributes is handed back as a fresh local reference, which the Java caller
        /// receives as the method's return value; a null result becomes IntPtr.Zero.
        /// </summary>
        static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Attributes);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the JNI method ID for getAttributes; IntPtr.Zero means it has not
        /// been looked up yet. Because the lookup uses this instance's class_ref, each wrapper
        /// resolves the ID on its own first call, and later reads cost no lookup.
        /// </summary>
        IntPtr id_getAttributes;
        /// <summary>
        /// The signature ()Lcom/twilio/conversations/Attributes; means the method takes no
        /// arguments and returns a Java Attributes, bound here as the managed JsonAttributes. A
        /// null from Java comes back as null.
        /// </summary>
        public global::Twilio.Conversations.JsonAttributes? Attributes {
            get {
                if (id_getAttributes == IntPtr.Zero)
                    id_getAttributes = JNIEnv.GetMethodID (class_ref, "getAttributes", "()Lcom/twilio/conversations/Attributes;");
                // CallObjectMethod returns a local reference. TransferLocalRef hands it to
                // GetObject, which takes responsibility for freeing it, so no DeleteLocalRef
                // follows here.
                return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.JsonAttributes> (JNIEnv.CallObjectMethod (Handle, id_getAttributes), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the Java-to-managed path of getCreatedBy, filled on first request by
        /// GetGetCreatedByHandler.
        /// </summary>
        static Delegate? cb_getCreatedBy;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy pattern as the attributes handler: the delegate is built once over
        /// n_GetCreatedBy, whose two IntPtr parameters and object return match _JniMarshal_PP_L.
        /// </summary>
        static Delegate GetGetCreatedByHandler ()
        {
            if (cb_getCreatedBy == null)
                cb_getCreatedBy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreatedBy);
            return cb_getCreatedBy;
        }

        /// <summary>
        /// Runs when Java calls getCreatedBy on a managed implementation. NewString copies the
        /// managed string into a new Java string and returns its local reference as the Java
        /// method's result.
        /// </summary>
        static IntPtr n_GetCreatedBy (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.CreatedBy);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getCreatedBy; IntPtr.Zero until the first read of CreatedBy.
        /// </summary>
        IntPtr id_getCreatedBy;
        /// <summary>
        /// Reads getCreatedBy, whose signature ()Ljava/lang/String; takes nothing and returns a
        /// Java string. GetString converts it to a managed string, and with TransferLocalRef it
        /// also frees the local reference. The trailing ! only silences nullable analysis: if Java
        /// returns null, null still reaches the caller, even though the declared type is
        /// non-nullable.
        /// </summary>
        public string CreatedBy {
            get {
                if (id_getCreatedBy == IntPtr.Zero)
                    id_getCreatedBy = JNIEnv.GetMethodID (class_ref, "getCreatedBy", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCreatedBy), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getDateCreated, created on demand by
        /// GetGetDateCreatedHandler.
        /// </summary>
        static Delegate? cb_getDateCreated;
#pragma warning disable 0169
        static Delegate GetGetDateCreatedHandler ()
        {
            if (cb_getDateCreated == null)
                cb_getDateCreated = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateCreated);
            return cb_getDateCreated;
        }

        /// <summary>
        /// Returns the managed DateCreated string to Java as a new Java string, using the same
        /// conversion as n_GetCreatedBy.
        /// </summary>
        static IntPtr n_GetDateCreated (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.DateCreated);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getDateCreated, resolved against class_ref on the first read.
        /// </summary>
        IntPtr id_getDateCreated;
        /// <summary>
        /// Returns the creation date as the string that the Java getDateCreated produces, not as a
        /// parsed value; DateCreatedAsDate returns the same date as a Java Date object. As with
        /// CreatedBy, ! does not stop a null from Java from coming through.
        /// </summary>
        public string DateCreated {
            get {
                if (id_getDateCreated == IntPtr.Zero)
                    id_getDateCreated = JNIEnv.GetMethodID (class_ref, "getDateCreated", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDateCreated), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getDateCreatedAsDate.
        /// </summary>
        static Delegate? cb_getDateCreatedAsDate;
#pragma warning disable 0169
        static Delegate GetGetDateCreatedAsDateHandler ()
        {
            if (cb_getDateCreatedAsDate == null)
                cb_getDateCreatedAsDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateCreatedAsDate);
            return cb_getDateCreatedAsDate;
        }

        /// <summary>
        /// Hands the managed Java.Util.Date back to Java as a local reference. Because
        /// Java.Util.Date is itself a Java peer, no conversion happens: its underlying Java object
        /// is passed on.
        /// </summary>
        static IntPtr n_GetDateCreatedAsDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DateCreatedAsDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getDateCreatedAsDate.
        /// </summary>
        IntPtr id_getDateCreatedAsDate;
        /// <summary>
        /// Uses the same lookup-and-call steps as DateCreated, but the signature ()Ljava/util/Date;
        /// returns a java.util.Date object. The result is wrapped as a Java.Util.Date peer rather
        /// than converted to a string, and a null from Java yields null.
        /// </summary>
        public global::Java.Util.Date? DateCreatedAsDate {
            get {
                if (id_getDateCreatedAsDate == IntPtr.Zero)
                    id_getDateCreatedAsDate = JNIEnv.GetMethodID (class_ref, "getDateCreatedAsDate", "()Ljava/util/Date;");
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (Handle, id_getDateCreatedAsDate), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getDateUpdated.
        /// </summary>
        static Delegate? cb_getDateUpdated;
#pragma warning disable 0169
        static Delegate GetGetDateUpdatedHandler ()
        {
            if (cb_getDateUpdated == null)
                cb_getDateUpdated = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateUpdated);
            return cb_getDateUpdated;
        }

        /// <summary>
        /// Converts the managed DateUpdated string to a Java string for the Java caller; a null
        /// string can be passed through here because the property is declared nullable.
        /// </summary>
        static IntPtr n_GetDateUpdated (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.DateUpdated);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getDateUpdated.
        /// </summary>
        IntPtr id_getDateUpdated;
        /// <summary>
        /// String form of the last update time, read through getDateUpdated. Unlike CreatedBy and
        /// DateCreated, the result is declared nullable and carries no ! assertion.
        /// </summary>
        public string? DateUpdated {
            get {
                if (id_getDateUpdated == IntPtr.Zero)
                    id_getDateUpdated = JNIEnv.GetMethodID (class_ref, "getDateUpdated", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDateUpdated), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getDateUpdatedAsDate.
        /// </summary>
        static Delegate? cb_getDateUpdatedAsDate;
#pragma warning disable 0169
        static Delegate GetGetDateUpdatedAsDateHandler ()
        {
            if (cb_getDateUpdatedAsDate == null)
                cb_getDateUpdatedAsDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateUpdatedAsDate);
            return cb_getDateUpdatedAsDate;
        }

        /// <summary>
        /// Passes the managed Date peer back to Java as a new local reference, or IntPtr.Zero for
        /// null.
        /// </summary>
        static IntPtr n_GetDateUpdatedAsDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DateUpdatedAsDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getDateUpdatedAsDate.
        /// </summary>
        IntPtr id_getDateUpdatedAsDate;
        /// <summary>
        /// Date-object form of DateUpdated, returned by getDateUpdatedAsDate as java.util.Date and
        /// wrapped as a Java.Util.Date peer. TransferLocalRef frees the returned local reference.
        /// </summary>
        public global::Java.Util.Date? DateUpdatedAsDate {
            get {
                if (id_getDateUpdatedAsDate == IntPtr.Zero)
                    id_getDateUpdatedAsDate = JNIEnv.GetMethodID (class_ref, "getDateUpdatedAsDate", "()Ljava/util/Date;");
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (Handle, id_getDateUpdatedAsDate), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getFriendlyName.
        /// </summary>
        static Delegate? cb_getFriendlyName;
#pragma warning disable 0169
        static Delegate GetGetFriendlyNameHandler ()
        {
            if (cb_getFriendlyName == null)
                cb_getFriendlyName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFriendlyName);
            return cb_getFriendlyName;
        }

        /// <summary>
        /// Copies the managed FriendlyName into a new Java string for the Java caller.
        /// </summary>
        static IntPtr n_GetFriendlyName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.FriendlyName);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getFriendlyName.
        /// </summary>
        IntPtr id_getFriendlyName;
        /// <summary>
        /// Reads getFriendlyName and copies the Java string into a managed string; null stays null.
        /// The Java setter is setFriendlyName below, which takes a status listener.
        /// </summary>
        public string? FriendlyName {
            get {
                if (id_getFriendlyName == IntPtr.Zero)
                    id_getFriendlyName = JNIEnv.GetMethodID (class_ref, "getFriendlyName", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getFriendlyName), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getLastMessageDate.
        /// </summary>
        static Delegate? cb_getLastMessageDate;
#pragma warning disable 0169
        static Delegate GetGetLastMessageDateHandler ()
        {
            if (cb_getLastMessageDate == null)
                cb_getLastMessageDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastMessageDate);
            return cb_getLastMessageDate;
        }

        /// <summary>
        /// Returns the managed LastMessageDate peer to Java as a local reference.
        /// </summary>
        static IntPtr n_GetLastMessageDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.LastMessageDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getLastMessageDate.
        /// </summary>
        IntPtr id_getLastMessageDate;
        /// <summary>
        /// Calls getLastMessageDate, signature ()Ljava/util/Date;, and wraps the result as a
        /// Java.Util.Date peer; a null result from Java yields null.
        /// </summary>
        public global::Java.Util.Date? LastMessageDate {
            get {
                if (id_getLastMessageDate == IntPtr.Zero)
                    id_getLastMessageDate = JNIEnv.GetMethodID (class_ref, "getLastMessageDate", "()Ljava/util/Date;");
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (Handle, id_getLastMessageDate), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getLastMessageIndex.
        /// </summary>
        static Delegate? cb_getLastMessageIndex;
#pragma warning disable 0169
        static Delegate GetGetLastMessageIndexHandler ()
        {
            if (cb_getLastMessageIndex == null)
                cb_getLastMessageIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastMessageIndex);
            return cb_getLastMessageIndex;
        }

        /// <summary>
        /// Hands the boxed Java.Lang.Long back to Java as an object reference; the value is not
        /// unboxed on the way.
        /// </summary>
        static IntPtr n_GetLastMessageIndex (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.LastMessageIndex);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getLastMessageIndex.
        /// </summary>
        IntPtr id_getLastMessageIndex;
        /// <summary>
        /// The signature ()Ljava/lang/Long; returns the boxed java.lang.Long, not the primitive
        /// long J. The Java side can therefore return null, which arrives here as null rather than
        /// 0. Read the number with LongValue() after a null check.
        /// </summary>
        public global::Java.Lang.Long? LastMessageIndex {
            get {
                if (id_getLastMessageIndex == IntPtr.Zero)
                    id_getLastMessageIndex = JNIEnv.GetMethodID (class_ref, "getLastMessageIndex", "()Ljava/lang/Long;");
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getLastMessageIndex), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getLastReadMessageIndex.
        /// </summary>
        static Delegate? cb_getLastReadMessageIndex;
#pragma warning disable 0169
        static Delegate GetGetLastReadMessageIndexHandler ()
        {
            if (cb_getLastReadMessageIndex == null)
                cb_getLastReadMessageIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastReadMessageIndex);
            return cb_getLastReadMessageIndex;
        }

        /// <summary>
        /// Returns the managed boxed Long to Java as a local reference, or IntPtr.Zero when it is
        /// null.
        /// </summary>
        static IntPtr n_GetLastReadMessageIndex (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.LastReadMessageIndex);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getLastReadMessageIndex.
        /// </summary>
        IntPtr id_getLastReadMessageIndex;
        /// <summary>
        /// Boxed java.lang.Long like LastMessageIndex, so null is possible. The setter methods
        /// SetLastReadMessageIndex and AdvanceLastReadMessageIndex take a primitive long instead.
        /// </summary>
        public global::Java.Lang.Long? LastReadMessageIndex {
            get {
                if (id_getLastReadMessageIndex == IntPtr.Zero)
                    id_getLastReadMessageIndex = JNIEnv.GetMethodID (class_ref, "getLastReadMessageIndex", "()Ljava/lang/Long;");
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getLastReadMessageIndex), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getLimits.
        /// </summary>
        static Delegate? cb_getLimits;
#pragma warning disable 0169
        static Delegate GetGetLimitsHandler ()
        {
            if (cb_getLimits == null)
                cb_getLimits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLimits);
            return cb_getLimits;
        }

        /// <summary>
        /// Passes the managed ConversationLimits peer to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetLimits (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Limits);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getLimits.
        /// </summary>
        IntPtr id_getLimits;
        /// <summary>
        /// Calls getLimits, which returns com/twilio/conversations/ConversationLimits, and wraps
        /// the result as the managed ConversationLimits; a null result yields null.
        /// </summary>
        public global::Twilio.Conversations.ConversationLimits? Limits {
            get {
                if (id_getLimits == IntPtr.Zero)
                    id_getLimits = JNIEnv.GetMethodID (class_ref, "getLimits", "()Lcom/twilio/conversations/ConversationLimits;");
                return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationLimits> (JNIEnv.CallObjectMethod (Handle, id_getLimits), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getParticipantsList.
        /// </summary>
        static Delegate? cb_getParticipantsList;
#pragma warning disable 0169
        static Delegate GetGetParticipantsListHandler ()
        {
            if (cb_getParticipantsList == null)
                cb_getParticipantsList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParticipantsList);
            return cb_getParticipantsList;
        }

        /// <summary>
        /// JavaList&lt;IParticipant&gt;.ToLocalJniHandle turns the managed list that the
        /// implementation returns into a Java list reference for the caller. A plain object
        /// conversion would not do this, because IList is not a Java peer type.
        /// </summary>
        static IntPtr n_GetParticipantsList (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<global::Twilio.Conversations.IParticipant>.ToLocalJniHandle (__this.ParticipantsList);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getParticipantsList.
        /// </summary>
        IntPtr id_getParticipantsList;
        /// <summary>
        /// The signature ()Ljava/util/List; carries no element type, because Java generics are
        /// erased. The managed element type IParticipant is fixed by the
        /// JavaList&lt;IParticipant&gt; used to wrap the result.
        /// </summary>
        public global::System.Collections.Generic.IList<global::Twilio.Conversations.IParticipant>? ParticipantsList {
            get {
                if (id_getParticipantsList == IntPtr.Zero)
                    id_getParticipantsList = JNIEnv.GetMethodID (class_ref, "getParticipantsList", "()Ljava/util/List;");
                // FromJniHandle wraps the returned java.util.List as a managed IList<IParticipant>
                // and, with TransferLocalRef, takes over the local reference. A null list from
                // Java yields null.
                return global::Android.Runtime.JavaList<global::Twilio.Conversations.IParticipant>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getParticipantsList), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getSid.
        /// </summary>
        static Delegate? cb_getSid;
#pragma warning disable 0169
        static Delegate GetGetSidHandler ()
        {
            if (cb_getSid == null)
                cb_getSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSid);
            return cb_getSid;
        }

        /// <summary>
        /// Copies the managed Sid into a new Java string as the return value of the Java call.
        /// </summary>
        static IntPtr n_GetSid (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.Sid);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getSid.
        /// </summary>
        IntPtr id_getSid;
        /// <summary>
        /// Reads getSid as a nullable managed string. GetParticipantBySid below looks up
        /// participants by their sid, not by the conversation's.
        /// </summary>
        public string? Sid {
            get {
                if (id_getSid == IntPtr.Zero)
                    id_getSid = JNIEnv.GetMethodID (class_ref, "getSid", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSid), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getState.
        /// </summary>
        static Delegate? cb_getState;
#pragma warning disable 0169
        static Delegate GetGetStateHandler ()
        {
            if (cb_getState == null)
                cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
            return cb_getState;
        }

        /// <summary>
        /// Returns the managed ConversationState peer to Java as a local reference.
        /// </summary>
        static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.State);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getState.
        /// </summary>
        IntPtr id_getState;
        /// <summary>
        /// In the signature, Conversation$ConversationState names the Java class ConversationState
        /// nested inside Conversation; JNI separates outer and nested class names with $. Here that
        /// class is bound as IConversation.ConversationState. The result is an object reference, so
        /// it can be null.
        /// </summary>
        public global::Twilio.Conversations.IConversation.ConversationState? State {
            get {
                if (id_getState == IntPtr.Zero)
                    id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()Lcom/twilio/conversations/Conversation$ConversationState;");
                return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.ConversationState> (JNIEnv.CallObjectMethod (Handle, id_getState), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getStateDateUpdatedAsDate.
        /// </summary>
        static Delegate? cb_getStateDateUpdatedAsDate;
#pragma warning disable 0169
        static Delegate GetGetStateDateUpdatedAsDateHandler ()
        {
            if (cb_getStateDateUpdatedAsDate == null)
                cb_getStateDateUpdatedAsDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStateDateUpdatedAsDate);
            return cb_getStateDateUpdatedAsDate;
        }

        /// <summary>
        /// Passes the managed Date peer to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetStateDateUpdatedAsDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.StateDateUpdatedAsDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getStateDateUpdatedAsDate.
        /// </summary>
        IntPtr id_getStateDateUpdatedAsDate;
        /// <summary>
        /// Calls getStateDateUpdatedAsDate, which returns java.util.Date, and wraps the result as
        /// Java.Util.Date; a null result yields null. It is the only state-related date exposed
        /// here, and only as a Date object, with no string form.
        /// </summary>
        public global::Java.Util.Date? StateDateUpdatedAsDate {
            get {
                if (id_getStateDateUpdatedAsDate == IntPtr.Zero)
                    id_getStateDateUpdatedAsDate = JNIEnv.GetMethodID (class_ref, "getStateDateUpdatedAsDate", "()Ljava/util/Date;");
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (Handle, id_getStateDateUpdatedAsDate), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getStatus.
        /// </summary>
        static Delegate? cb_getStatus;
#pragma warning disable 0169
        static Delegate GetGetStatusHandler ()
        {
            if (cb_getStatus == null)
                cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStatus);
            return cb_getStatus;
        }

        /// <summary>
        /// Returns the managed ConversationStatus peer to Java as a local reference.
        /// </summary>
        static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Status);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getStatus.
        /// </summary>
        IntPtr id_getStatus;
        /// <summary>
        /// Reads getStatus, which returns the nested Java type Conversation$ConversationStatus,
        /// bound as IConversation.ConversationStatus. It is a separate value from State, with its
        /// own Java method and its own ID cache.
        /// </summary>
        public global::Twilio.Conversations.IConversation.ConversationStatus? Status {
            get {
                if (id_getStatus == IntPtr.Zero)
                    id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lcom/twilio/conversations/Conversation$ConversationStatus;");
                return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.ConversationStatus> (JNIEnv.CallObjectMethod (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of getUniqueName.
        /// </summary>
        static Delegate? cb_getUniqueName;
#pragma warning disable 0169
        static Delegate GetGetUniqueNameHandler ()
        {
            if (cb_getUniqueName == null)
                cb_getUniqueName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUniqueName);
            return cb_getUniqueName;
        }

        /// <summary>
        /// Copies the managed UniqueName into a new Java string for the Java caller.
        /// </summary>
        static IntPtr n_GetUniqueName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.UniqueName);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getUniqueName.
        /// </summary>
        IntPtr id_getUniqueName;
        /// <summary>
        /// Reads getUniqueName as a nullable managed string; the value is changed through
        /// SetUniqueName below.
        /// </summary>
        public string? UniqueName {
            get {
                if (id_getUniqueName == IntPtr.Zero)
                    id_getUniqueName = JNIEnv.GetMethodID (class_ref, "getUniqueName", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUniqueName), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls of addListener. The long name repeats the JNI parameter
        /// type, so overloads taking different types would get separate caches.
        /// </summary>
        static Delegate? cb_addListener_Lcom_twilio_conversations_ConversationListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate once. _JniMarshal_PPL_V matches n_AddListener_...: env and this
        /// pointers, one object reference L, and V for a void return.
        /// </summary>
        static Delegate GetAddListener_Lcom_twilio_conversations_ConversationListener_Handler ()
        {
            if (cb_addListener_Lcom_twilio_conversations_ConversationListener_ == null)
                cb_addListener_Lcom_twilio_conversations_ConversationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lcom_twilio_conversations_ConversationListener_);
            return cb_addListener_Lcom_twilio_conversations_ConversationListener_;
        }

        /// <summary>
        /// Entry point for a Java call of addListener on a managed implementation. Both handles are
        /// borrowed (DoNotTransfer). Unlike most listener arguments in this class, p0 carries a !
        /// assertion, which silences nullable analysis but does not turn a zero handle into
        /// anything other than null.
        /// </summary>
        static void n_AddListener_Lcom_twilio_conversations_ConversationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.AddListener (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for addListener with the signature
        /// (Lcom/twilio/conversations/ConversationListener;)V.
        /// </summary>
        IntPtr id_addListener_Lcom_twilio_conversations_ConversationListener_;
        /// <summary>
        /// Passes the listener's JNI handle as the single argument of addListener; a managed
        /// listener reaches Java through its Java peer. The listener is registered with the Java
        /// object, and RemoveListener or RemoveAllListeners undo the registration there.
        /// </summary>
        public unsafe void AddListener (global::Twilio.Conversations.IConversationListener? p0)
        {
            if (id_addListener_Lcom_twilio_conversations_ConversationListener_ == IntPtr.Zero)
                id_addListener_Lcom_twilio_conversations_ConversationListener_ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/twilio/conversations/ConversationListener;)V");
            // The stackalloc JValue array exists only for the duration of this call. It has one
            // slot because the signature has one parameter, and slots must follow the signature's
            // parameter order.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_addListener_Lcom_twilio_conversations_ConversationListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of addParticipantByAddress with two strings, attributes
        /// and a status listener.
        /// </summary>
        static Delegate? cb_addParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        /// <summary>
        /// The PPLLLL_V delegate type matches four reference parameters after env and this, and a
        /// void return.
        /// </summary>
        static Delegate GetAddParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_addParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ == null)
                cb_addParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_AddParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_);
            return cb_addParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Entry point for a Java call of addParticipantByAddress. The two Java strings arrive as
        /// borrowed references and GetString copies them into managed strings; p2 and p3 are looked
        /// up as peers and may be null. The ! on p0 and p1 only silences nullable analysis.
        /// </summary>
        static void n_AddParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
            var p2 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.JsonAttributes> (native_p2, JniHandleOwnership.DoNotTransfer);
            var p3 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p3, JniHandleOwnership.DoNotTransfer);
            __this.AddParticipantByAddress (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for addParticipantByAddress, resolved against class_ref on first use.
        /// </summary>
        IntPtr id_addParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// Unlike p2 and p3, which are already Java peers and go in by handle, the two managed
        /// strings p0 and p1 must first become Java strings. Argument order in __args must match
        /// the signature: String, String, Attributes, StatusListener. The method returns void, so
        /// p3 is the only channel this call offers for reporting back.
        /// </summary>
        public unsafe void AddParticipantByAddress (string? p0, string? p1, global::Twilio.Conversations.JsonAttributes? p2, global::Twilio.Conversations.IStatusListener? p3)
        {
            if (id_addParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_addParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "addParticipantByAddress", "(Ljava/lang/String;Ljava/lang/String;Lcom/twilio/conversations/Attributes;Lcom/twilio/conversations/StatusListener;)V");
            // NewString creates one Java string per argument, each as a local reference owned by
            // this method.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (native_p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            JNIEnv.CallVoidMethod (Handle, id_addParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_, __args);
            // Deleting both local references as soon as the call returns keeps repeated calls
            // within one native frame from filling the JNI local reference table.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// Delegate cache for Java calls of addParticipantByIdentity.
        /// </summary>
        static Delegate? cb_addParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        /// <summary>
        /// The PPLLL_V delegate type matches n_AddParticipantByIdentity_...: three reference
        /// arguments after env and this, and a void return.
        /// </summary>
        static Delegate GetAddParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_addParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ == null)
                cb_addParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AddParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_);
            return cb_addParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Entry point for a Java call of addParticipantByIdentity; it copies the borrowed identity
        /// string and looks up the attributes and listener peers before calling the managed member.
        /// </summary>
        static void n_AddParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.JsonAttributes> (native_p1, JniHandleOwnership.DoNotTransfer);
            var p2 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.AddParticipantByIdentity (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for addParticipantByIdentity.
        /// </summary>
        IntPtr id_addParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// Same steps as AddParticipantByAddress, with one string fewer: the identity is converted
        /// with NewString, the attributes and listener are passed by handle, and the string's local
        /// reference is deleted after the call. Slots follow the signature: String, Attributes,
        /// StatusListener.
        /// </summary>
        public unsafe void AddParticipantByIdentity (string? p0, global::Twilio.Conversations.JsonAttributes? p1, global::Twilio.Conversations.IStatusListener? p2)
        {
            if (id_addParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_addParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "addParticipantByIdentity", "(Ljava/lang/String;Lcom/twilio/conversations/Attributes;Lcom/twilio/conversations/StatusListener;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (Handle, id_addParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_, __args);
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Delegate cache for Java calls of advanceLastReadMessageIndex. The J in its name is the
        /// JNI code for a long parameter.
        /// </summary>
        static Delegate? cb_advanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPJL_V: env and this pointers, a primitive long J, one object reference L,
        /// and a void return.
        /// </summary>
        static Delegate GetAdvanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_advanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_ == null)
                cb_advanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_AdvanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_);
            return cb_advanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// The long index arrives by value as p0 and needs no lookup or conversion; only the
        /// callback listener is resolved through GetObject.
        /// </summary>
        static void n_AdvanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.AdvanceLastReadMessageIndex (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for advanceLastReadMessageIndex with signature
        /// (JLcom/twilio/conversations/CallbackListener;)V.
        /// </summary>
        IntPtr id_advanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// p0 is a primitive long, so new JValue (p0) carries the number itself and nothing needs
        /// to be freed afterwards. For example, p0 = 42 reaches Java as the long 42. The listener
        /// goes in by handle as the second slot.
        /// </summary>
        public unsafe void AdvanceLastReadMessageIndex (long p0, global::Twilio.Conversations.ICallbackListener? p1)
        {
            if (id_advanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_advanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "advanceLastReadMessageIndex", "(JLcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_advanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of destroy.
        /// </summary>
        static Delegate? cb_destroy_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        static Delegate GetDestroy_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_destroy_Lcom_twilio_conversations_StatusListener_ == null)
                cb_destroy_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Destroy_Lcom_twilio_conversations_StatusListener_);
            return cb_destroy_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Entry point for a Java call of destroy; it resolves the borrowed status-listener handle,
        /// possibly to null, and calls Destroy on the managed peer.
        /// </summary>
        static void n_Destroy_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Destroy (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for destroy.
        /// </summary>
        IntPtr id_destroy_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// Calls destroy (StatusListener) on the Java object. This is separate from Dispose: it
        /// does not release class_ref or the wrapper's own handle, so the wrapper still needs
        /// disposing afterwards.
        /// </summary>
        public unsafe void Destroy (global::Twilio.Conversations.IStatusListener? p0)
        {
            if (id_destroy_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_destroy_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "destroy", "(Lcom/twilio/conversations/StatusListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_destroy_Lcom_twilio_conversations_StatusListener_, __args);
        }

        static Delegate? cb_getLastMessages_ILcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        static Delegate GetGetLastMessages_ILcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_getLastMessages_ILcom_twilio_conversations_CallbackListener_ == null)
                cb_getLastMessages_ILcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_GetLastMessages_ILcom_twilio_conversations_CallbackListener_);
            return cb_getLastMessages_ILcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// The int count arrives by value as p0; only the callback listener is looked up as a peer.
        /// </summary>
        static void n_GetLastMessages_ILcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.GetLastMessages (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getLastMessages with signature
        /// (ILcom/twilio/conversations/CallbackListener;)V.
        /// </summary>
        IntPtr id_getLastMessages_ILcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// Passes p0 as a Java int (signature code I), for example 20 reaches Java as the int 20,
        /// with the listener in the second slot. Java's getLastMessages returns void, so any
        /// messages can only come back through p1.
        /// </summary>
        public unsafe void GetLastMessages (int p0, global::Twilio.Conversations.ICallbackListener? p1)
        {
            if (id_getLastMessages_ILcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_getLastMessages_ILcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getLastMessages", "(ILcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_getLastMessages_ILcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of getMessageByIndex.
        /// </summary>
        static Delegate? cb_getMessageByIndex_JLcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        static Delegate GetGetMessageByIndex_JLcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_getMessageByIndex_JLcom_twilio_conversations_CallbackListener_ == null)
                cb_getMessageByIndex_JLcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_GetMessageByIndex_JLcom_twilio_conversations_CallbackListener_);
            return cb_getMessageByIndex_JLcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// The long message index arrives by value; the callback listener is resolved from its
        /// borrowed handle.
        /// </summary>
        static void n_GetMessageByIndex_JLcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.GetMessageByIndex (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getMessageByIndex.
        /// </summary>
        IntPtr id_getMessageByIndex_JLcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// p0 is a long (J), matching the boxed Long type of LastMessageIndex and
        /// LastReadMessageIndex. A value read from those properties must be unboxed and checked for
        /// null before it can be passed here.
        /// </summary>
        public unsafe void GetMessageByIndex (long p0, global::Twilio.Conversations.ICallbackListener? p1)
        {
            if (id_getMessageByIndex_JLcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_getMessageByIndex_JLcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getMessageByIndex", "(JLcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_getMessageByIndex_JLcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of getMessagesAfter.
        /// </summary>
        static Delegate? cb_getMessagesAfter_JILcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPJIL_V: env and this pointers, then a long, an int and an object reference,
        /// with a void return, matching the three arguments of n_GetMessagesAfter_....
        /// </summary>
        static Delegate GetGetMessagesAfter_JILcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_getMessagesAfter_JILcom_twilio_conversations_CallbackListener_ == null)
                cb_getMessagesAfter_JILcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJIL_V) n_GetMessagesAfter_JILcom_twilio_conversations_CallbackListener_);
            return cb_getMessagesAfter_JILcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// Passes the long index and int count straight through by value; only the listener handle
        /// needs a peer lookup.
        /// </summary>
        static void n_GetMessagesAfter_JILcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, long p0, int p1, IntPtr native_p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p2 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.GetMessagesAfter (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getMessagesAfter with signature
        /// (JILcom/twilio/conversations/CallbackListener;)V.
        /// </summary>
        IntPtr id_getMessagesAfter_JILcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// The JValue slots follow the signature JIL: slot 0 holds the long p0, slot 1 the int p1
        /// and slot 2 the listener. Swapping p0 and p1 here would not match the signature, because
        /// one slot holds a 64-bit long and the other a 32-bit int.
        /// </summary>
        public unsafe void GetMessagesAfter (long p0, int p1, global::Twilio.Conversations.ICallbackListener? p2)
        {
            if (id_getMessagesAfter_JILcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_getMessagesAfter_JILcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getMessagesAfter", "(JILcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (Handle, id_getMessagesAfter_JILcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of getMessagesBefore; it has the same shape as
        /// getMessagesAfter.
        /// </summary>
        static Delegate? cb_getMessagesBefore_JILcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        static Delegate GetGetMessagesBefore_JILcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_getMessagesBefore_JILcom_twilio_conversations_CallbackListener_ == null)
                cb_getMessagesBefore_JILcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJIL_V) n_GetMessagesBefore_JILcom_twilio_conversations_CallbackListener_);
            return cb_getMessagesBefore_JILcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// Passes the long index and int count through by value and resolves the listener before
        /// calling GetMessagesBefore.
        /// </summary>
        static void n_GetMessagesBefore_JILcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, long p0, int p1, IntPtr native_p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p2 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.GetMessagesBefore (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getMessagesBefore.
        /// </summary>
        IntPtr id_getMessagesBefore_JILcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// Same packing as GetMessagesAfter: a long index, an int count, then the listener, in the
        /// signature order JIL, calling the Java getMessagesBefore instead.
        /// </summary>
        public unsafe void GetMessagesBefore (long p0, int p1, global::Twilio.Conversations.ICallbackListener? p2)
        {
            if (id_getMessagesBefore_JILcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_getMessagesBefore_JILcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getMessagesBefore", "(JILcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (Handle, id_getMessagesBefore_JILcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of getMessagesCount.
        /// </summary>
        static Delegate? cb_getMessagesCount_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        static Delegate GetGetMessagesCount_Lcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_getMessagesCount_Lcom_twilio_conversations_CallbackListener_ == null)
                cb_getMessagesCount_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetMessagesCount_Lcom_twilio_conversations_CallbackListener_);
            return cb_getMessagesCount_Lcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// Resolves the borrowed callback-listener handle and calls GetMessagesCount on the managed
        /// peer.
        /// </summary>
        static void n_GetMessagesCount_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetMessagesCount (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getMessagesCount.
        /// </summary>
        IntPtr id_getMessagesCount_Lcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// Returns void even though the Java name begins with get: the count is not returned by
        /// this call, and the listener is the only way it can come back.
        /// </summary>
        public unsafe void GetMessagesCount (global::Twilio.Conversations.ICallbackListener? p0)
        {
            if (id_getMessagesCount_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_getMessagesCount_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getMessagesCount", "(Lcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_getMessagesCount_Lcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of getNotificationLevel.
        /// </summary>
        static Delegate? cb_getNotificationLevel;
#pragma warning disable 0169
        static Delegate GetGetNotificationLevelHandler ()
        {
            if (cb_getNotificationLevel == null)
                cb_getNotificationLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotificationLevel);
            return cb_getNotificationLevel;
        }

        /// <summary>
        /// Calls the managed GetNotificationLevel and returns its NotificationLevel peer to Java as
        /// a local reference.
        /// </summary>
        static IntPtr n_GetNotificationLevel (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.GetNotificationLevel ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getNotificationLevel.
        /// </summary>
        IntPtr id_getNotificationLevel;
        /// <summary>
        /// Bound as a method rather than a property, although it works the same way as the property
        /// getters above: no arguments, a Conversation$NotificationLevel result wrapped as
        /// IConversation.NotificationLevel, and TransferLocalRef freeing the returned reference.
        /// </summary>
        public global::Twilio.Conversations.IConversation.NotificationLevel? GetNotificationLevel ()
        {
            if (id_getNotificationLevel == IntPtr.Zero)
                id_getNotificationLevel = JNIEnv.GetMethodID (class_ref, "getNotificationLevel", "()Lcom/twilio/conversations/Conversation$NotificationLevel;");
            return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.NotificationLevel> (JNIEnv.CallObjectMethod (Handle, id_getNotificationLevel), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for Java calls of getParticipantByIdentity.
        /// </summary>
        static Delegate? cb_getParticipantByIdentity_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPL_L: one string reference in after env and this, and an object reference
        /// out, because this Java method returns a Participant.
        /// </summary>
        static Delegate GetGetParticipantByIdentity_Ljava_lang_String_Handler ()
        {
            if (cb_getParticipantByIdentity_Ljava_lang_String_ == null)
                cb_getParticipantByIdentity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetParticipantByIdentity_Ljava_lang_String_);
            return cb_getParticipantByIdentity_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the borrowed identity string into a managed string, calls the managed lookup and
        /// returns the IParticipant to Java as a new local reference, or IntPtr.Zero when nothing
        /// is found.
        /// </summary>
        static IntPtr n_GetParticipantByIdentity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.GetParticipantByIdentity (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getParticipantByIdentity with signature
        /// (Ljava/lang/String;)Lcom/twilio/conversations/Participant;.
        /// </summary>
        IntPtr id_getParticipantByIdentity_Ljava_lang_String_;
        /// <summary>
        /// Unlike most methods here, this one returns a value synchronously: the Participant is
        /// wrapped into __ret with TransferLocalRef before the string argument is freed. A null
        /// result from Java yields null.
        /// </summary>
        public unsafe global::Twilio.Conversations.IParticipant? GetParticipantByIdentity (string? p0)
        {
            if (id_getParticipantByIdentity_Ljava_lang_String_ == IntPtr.Zero)
                id_getParticipantByIdentity_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getParticipantByIdentity", "(Ljava/lang/String;)Lcom/twilio/conversations/Participant;");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            var __ret = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant> (JNIEnv.CallObjectMethod (Handle, id_getParticipantByIdentity_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            // The identity string's local reference is deleted only after CallObjectMethod has
            // finished with it; deleting it before the call would pass Java a reference that is no
            // longer valid.
            JNIEnv.DeleteLocalRef (native_p0);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for Java calls of getParticipantBySid.
        /// </summary>
        static Delegate? cb_getParticipantBySid_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetParticipantBySid_Ljava_lang_String_Handler ()
        {
            if (cb_getParticipantBySid_Ljava_lang_String_ == null)
                cb_getParticipantBySid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetParticipantBySid_Ljava_lang_String_);
            return cb_getParticipantBySid_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the borrowed sid string, calls the managed GetParticipantBySid and returns the
        /// result to Java as a local reference.
        /// </summary>
        static IntPtr n_GetParticipantBySid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.GetParticipantBySid (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getParticipantBySid.
        /// </summary>
        IntPtr id_getParticipantBySid_Ljava_lang_String_;
        /// <summary>
        /// Follows the same order as GetParticipantByIdentity: create the Java string, call, wrap
        /// the Participant result into __ret, delete the string reference, then return. Only the
        /// Java method name differs.
        /// </summary>
        public unsafe global::Twilio.Conversations.IParticipant? GetParticipantBySid (string? p0)
        {
            if (id_getParticipantBySid_Ljava_lang_String_ == IntPtr.Zero)
                id_getParticipantBySid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getParticipantBySid", "(Ljava/lang/String;)Lcom/twilio/conversations/Participant;");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            var __ret = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant> (JNIEnv.CallObjectMethod (Handle, id_getParticipantBySid_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef (native_p0);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for Java calls of getParticipantsCount.
        /// </summary>
        static Delegate? cb_getParticipantsCount_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        static Delegate GetGetParticipantsCount_Lcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_getParticipantsCount_Lcom_twilio_conversations_CallbackListener_ == null)
                cb_getParticipantsCount_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetParticipantsCount_Lcom_twilio_conversations_CallbackListener_);
            return cb_getParticipantsCount_Lcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// Resolves the callback-listener handle and calls GetParticipantsCount on the managed
        /// peer.
        /// </summary>
        static void n_GetParticipantsCount_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetParticipantsCount (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getParticipantsCount.
        /// </summary>
        IntPtr id_getParticipantsCount_Lcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// Like GetMessagesCount, the Java method returns void, so the count is not returned here;
        /// p0 is the only channel for a result.
        /// </summary>
        public unsafe void GetParticipantsCount (global::Twilio.Conversations.ICallbackListener? p0)
        {
            if (id_getParticipantsCount_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_getParticipantsCount_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getParticipantsCount", "(Lcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_getParticipantsCount_Lcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of getSynchronizationStatus.
        /// </summary>
        static Delegate? cb_getSynchronizationStatus;
#pragma warning disable 0169
        static Delegate GetGetSynchronizationStatusHandler ()
        {
            if (cb_getSynchronizationStatus == null)
                cb_getSynchronizationStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSynchronizationStatus);
            return cb_getSynchronizationStatus;
        }

        /// <summary>
        /// Returns the managed SynchronizationStatus peer to Java as a local reference.
        /// </summary>
        static IntPtr n_GetSynchronizationStatus (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.GetSynchronizationStatus ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getSynchronizationStatus.
        /// </summary>
        IntPtr id_getSynchronizationStatus;
        /// <summary>
        /// Reads the nested Java type Conversation$SynchronizationStatus, bound as
        /// IConversation.SynchronizationStatus, with the same steps as GetNotificationLevel; a null
        /// result yields null.
        /// </summary>
        public global::Twilio.Conversations.IConversation.SynchronizationStatus? GetSynchronizationStatus ()
        {
            if (id_getSynchronizationStatus == IntPtr.Zero)
                id_getSynchronizationStatus = JNIEnv.GetMethodID (class_ref, "getSynchronizationStatus", "()Lcom/twilio/conversations/Conversation$SynchronizationStatus;");
            return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.SynchronizationStatus> (JNIEnv.CallObjectMethod (Handle, id_getSynchronizationStatus), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for Java calls of getUnreadMessagesCount.
        /// </summary>
        static Delegate? cb_getUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        static Delegate GetGetUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_getUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_ == null)
                cb_getUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_);
            return cb_getUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// Resolves the callback-listener handle and calls GetUnreadMessagesCount on the managed
        /// peer.
        /// </summary>
        static void n_GetUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetUnreadMessagesCount (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for getUnreadMessagesCount.
        /// </summary>
        IntPtr id_getUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// Passes the listener to getUnreadMessagesCount; like the other count calls it returns
        /// void, so the listener is the only channel for the result.
        /// </summary>
        public unsafe void GetUnreadMessagesCount (global::Twilio.Conversations.ICallbackListener? p0)
        {
            if (id_getUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_getUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getUnreadMessagesCount", "(Lcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_getUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of join.
        /// </summary>
        static Delegate? cb_join_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        static Delegate GetJoin_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_join_Lcom_twilio_conversations_StatusListener_ == null)
                cb_join_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Join_Lcom_twilio_conversations_StatusListener_);
            return cb_join_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Resolves the borrowed status-listener handle, possibly to null, and calls Join on the
        /// managed peer.
        /// </summary>
        static void n_Join_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Join (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for join.
        /// </summary>
        IntPtr id_join_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// Calls join (StatusListener) on the Java object with the listener as the single argument.
        /// </summary>
        public unsafe void Join (global::Twilio.Conversations.IStatusListener? p0)
        {
            if (id_join_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_join_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "join", "(Lcom/twilio/conversations/StatusListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_join_Lcom_twilio_conversations_StatusListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of leave.
        /// </summary>
        static Delegate? cb_leave_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        static Delegate GetLeave_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_leave_Lcom_twilio_conversations_StatusListener_ == null)
                cb_leave_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Leave_Lcom_twilio_conversations_StatusListener_);
            return cb_leave_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Resolves the status listener and calls Leave on the managed peer.
        /// </summary>
        static void n_Leave_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Leave (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for leave.
        /// </summary>
        IntPtr id_leave_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// Calls leave (StatusListener) on the Java object; the listener's handle goes in the
        /// single JValue slot.
        /// </summary>
        public unsafe void Leave (global::Twilio.Conversations.IStatusListener? p0)
        {
            if (id_leave_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_leave_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "leave", "(Lcom/twilio/conversations/StatusListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_leave_Lcom_twilio_conversations_StatusListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of prepareMessage.
        /// </summary>
        static Delegate? cb_prepareMessage;
#pragma warning disable 0169
        static Delegate GetPrepareMessageHandler ()
        {
            if (cb_prepareMessage == null)
                cb_prepareMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PrepareMessage);
            return cb_prepareMessage;
        }

        /// <summary>
        /// Calls the managed PrepareMessage and hands the builder peer back to Java as a local
        /// reference.
        /// </summary>
        static IntPtr n_PrepareMessage (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.PrepareMessage ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for prepareMessage.
        /// </summary>
        IntPtr id_prepareMessage;
        /// <summary>
        /// Returns the nested Java builder Conversation$MessageBuilder, bound as
        /// IConversation.IMessageBuilder. TransferLocalRef frees the returned local reference once
        /// it is wrapped, and a null result yields null.
        /// </summary>
        public global::Twilio.Conversations.IConversation.IMessageBuilder? PrepareMessage ()
        {
            if (id_prepareMessage == IntPtr.Zero)
                id_prepareMessage = JNIEnv.GetMethodID (class_ref, "prepareMessage", "()Lcom/twilio/conversations/Conversation$MessageBuilder;");
            return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.IMessageBuilder> (JNIEnv.CallObjectMethod (Handle, id_prepareMessage), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for Java calls of removeAllListeners.
        /// </summary>
        static Delegate? cb_removeAllListeners;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PP_V: only the env and this pointers, and a void return, because
        /// removeAllListeners takes no arguments.
        /// </summary>
        static Delegate GetRemoveAllListenersHandler ()
        {
            if (cb_removeAllListeners == null)
                cb_removeAllListeners = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAllListeners);
            return cb_removeAllListeners;
        }

        /// <summary>
        /// Calls RemoveAllListeners on the managed peer; there are no arguments to convert.
        /// </summary>
        static void n_RemoveAllListeners (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveAllListeners ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for removeAllListeners with signature ()V.
        /// </summary>
        IntPtr id_removeAllListeners;
        /// <summary>
        /// With no parameters, no JValue array is built, and CallVoidMethod is called with just the
        /// handle and the method ID.
        /// </summary>
        public void RemoveAllListeners ()
        {
            if (id_removeAllListeners == IntPtr.Zero)
                id_removeAllListeners = JNIEnv.GetMethodID (class_ref, "removeAllListeners", "()V");
            JNIEnv.CallVoidMethod (Handle, id_removeAllListeners);
        }

        /// <summary>
        /// Delegate cache for Java calls of removeListener.
        /// </summary>
        static Delegate? cb_removeListener_Lcom_twilio_conversations_ConversationListener_;
#pragma warning disable 0169
        static Delegate GetRemoveListener_Lcom_twilio_conversations_ConversationListener_Handler ()
        {
            if (cb_removeListener_Lcom_twilio_conversations_ConversationListener_ == null)
                cb_removeListener_Lcom_twilio_conversations_ConversationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListener_Lcom_twilio_conversations_ConversationListener_);
            return cb_removeListener_Lcom_twilio_conversations_ConversationListener_;
        }

        /// <summary>
        /// As in n_AddListener_..., the listener parameter carries a ! assertion, which affects
        /// only nullable analysis; a zero handle still yields null.
        /// </summary>
        static void n_RemoveListener_Lcom_twilio_conversations_ConversationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveListener (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for removeListener.
        /// </summary>
        IntPtr id_removeListener_Lcom_twilio_conversations_ConversationListener_;
        /// <summary>
        /// Passes the listener's handle to removeListener, undoing an earlier AddListener. The
        /// listener must be the one passed to AddListener, so that its Java peer is the same
        /// object.
        /// </summary>
        public unsafe void RemoveListener (global::Twilio.Conversations.IConversationListener? p0)
        {
            if (id_removeListener_Lcom_twilio_conversations_ConversationListener_ == IntPtr.Zero)
                id_removeListener_Lcom_twilio_conversations_ConversationListener_ = JNIEnv.GetMethodID (class_ref, "removeListener", "(Lcom/twilio/conversations/ConversationListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_removeListener_Lcom_twilio_conversations_ConversationListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of removeMessage.
        /// </summary>
        static Delegate? cb_removeMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        static Delegate GetRemoveMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_removeMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_ == null)
                cb_removeMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RemoveMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_);
            return cb_removeMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Looks up the message and status-listener peers from their borrowed handles; either may
        /// come out null.
        /// </summary>
        static void n_RemoveMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.RemoveMessage (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for removeMessage with signature
        /// (Lcom/twilio/conversations/Message;Lcom/twilio/conversations/StatusListener;)V.
        /// </summary>
        IntPtr id_removeMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// Both arguments are Java peers, so they go in by handle with no string conversion and
        /// nothing to free afterwards. Slot 0 is the message and slot 1 the listener.
        /// </summary>
        public unsafe void RemoveMessage (global::Twilio.Conversations.IMessage? p0, global::Twilio.Conversations.IStatusListener? p1)
        {
            if (id_removeMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_removeMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "removeMessage", "(Lcom/twilio/conversations/Message;Lcom/twilio/conversations/StatusListener;)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_removeMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of removeParticipant.
        /// </summary>
        static Delegate? cb_removeParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        static Delegate GetRemoveParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_removeParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_ == null)
                cb_removeParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RemoveParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_);
            return cb_removeParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Resolves the participant and status-listener peers and calls RemoveParticipant on the
        /// managed peer.
        /// </summary>
        static void n_RemoveParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.RemoveParticipant (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for removeParticipant.
        /// </summary>
        IntPtr id_removeParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// Removes by Participant object; RemoveParticipantByIdentity below does the same by
        /// identity string. Both arguments are passed by handle.
        /// </summary>
        public unsafe void RemoveParticipant (global::Twilio.Conversations.IParticipant? p0, global::Twilio.Conversations.IStatusListener? p1)
        {
            if (id_removeParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_removeParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "removeParticipant", "(Lcom/twilio/conversations/Participant;Lcom/twilio/conversations/StatusListener;)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_removeParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of removeParticipantByIdentity.
        /// </summary>
        static Delegate? cb_removeParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        static Delegate GetRemoveParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_removeParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ == null)
                cb_removeParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RemoveParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_);
            return cb_removeParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Copies the borrowed identity string and resolves the listener before calling the managed
        /// member.
        /// </summary>
        static void n_RemoveParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.RemoveParticipantByIdentity (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for removeParticipantByIdentity.
        /// </summary>
        IntPtr id_removeParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// The identity becomes a Java string through NewString, goes in slot 0 ahead of the
        /// listener, and its local reference is deleted once CallVoidMethod returns.
        /// </summary>
        public unsafe void RemoveParticipantByIdentity (string? p0, global::Twilio.Conversations.IStatusListener? p1)
        {
            if (id_removeParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_removeParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "removeParticipantByIdentity", "(Ljava/lang/String;Lcom/twilio/conversations/StatusListener;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_removeParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_, __args);
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Delegate cache for Java calls of setAllMessagesRead.
        /// </summary>
        static Delegate? cb_setAllMessagesRead_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        static Delegate GetSetAllMessagesRead_Lcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_setAllMessagesRead_Lcom_twilio_conversations_CallbackListener_ == null)
                cb_setAllMessagesRead_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAllMessagesRead_Lcom_twilio_conversations_CallbackListener_);
            return cb_setAllMessagesRead_Lcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// Resolves the callback-listener handle and calls SetAllMessagesRead on the managed peer.
        /// </summary>
        static void n_SetAllMessagesRead_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetAllMessagesRead (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for setAllMessagesRead.
        /// </summary>
        IntPtr id_setAllMessagesRead_Lcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// Calls setAllMessagesRead with the listener as its only argument.
        /// </summary>
        public unsafe void SetAllMessagesRead (global::Twilio.Conversations.ICallbackListener? p0)
        {
            if (id_setAllMessagesRead_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_setAllMessagesRead_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "setAllMessagesRead", "(Lcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_setAllMessagesRead_Lcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of setAllMessagesUnread.
        /// </summary>
        static Delegate? cb_setAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        static Delegate GetSetAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_setAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_ == null)
                cb_setAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_);
            return cb_setAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// Resolves the callback-listener handle and calls SetAllMessagesUnread on the managed
        /// peer.
        /// </summary>
        static void n_SetAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetAllMessagesUnread (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for setAllMessagesUnread.
        /// </summary>
        IntPtr id_setAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// Calls setAllMessagesUnread with the listener as its only argument, mirroring
        /// SetAllMessagesRead.
        /// </summary>
        public unsafe void SetAllMessagesUnread (global::Twilio.Conversations.ICallbackListener? p0)
        {
            if (id_setAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_setAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "setAllMessagesUnread", "(Lcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_setAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of setAttributes.
        /// </summary>
        static Delegate? cb_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        static Delegate GetSetAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ == null)
                cb_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_);
            return cb_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Looks up the JsonAttributes and status-listener peers from borrowed handles and calls
        /// SetAttributes.
        /// </summary>
        static void n_SetAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.JsonAttributes> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetAttributes (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for setAttributes; in the signature, the Java type Attributes
        /// corresponds to the managed JsonAttributes.
        /// </summary>
        IntPtr id_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// Sends the attributes object by handle in slot 0 and the listener in slot 1. The
        /// Attributes property reads the value through getAttributes.
        /// </summary>
        public unsafe void SetAttributes (global::Twilio.Conversations.JsonAttributes? p0, global::Twilio.Conversations.IStatusListener? p1)
        {
            if (id_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "setAttributes", "(Lcom/twilio/conversations/Attributes;Lcom/twilio/conversations/StatusListener;)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of setFriendlyName.
        /// </summary>
        static Delegate? cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        static Delegate GetSetFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ == null)
                cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_);
            return cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Copies the borrowed name string into a managed string and resolves the listener before
        /// calling SetFriendlyName.
        /// </summary>
        static void n_SetFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetFriendlyName (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for setFriendlyName.
        /// </summary>
        IntPtr id_setFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// Converts the new name to a Java string, passes it with the listener, and frees the
        /// string's local reference after the call. The FriendlyName property reads the value
        /// through getFriendlyName.
        /// </summary>
        public unsafe void SetFriendlyName (string? p0, global::Twilio.Conversations.IStatusListener? p1)
        {
            if (id_setFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_setFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "setFriendlyName", "(Ljava/lang/String;Lcom/twilio/conversations/StatusListener;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_setFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_, __args);
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Delegate cache for Java calls of setLastReadMessageIndex.
        /// </summary>
        static Delegate? cb_setLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
        static Delegate GetSetLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_Handler ()
        {
            if (cb_setLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_ == null)
                cb_setLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_SetLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_);
            return cb_setLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_;
        }

        /// <summary>
        /// The long index arrives by value; only the callback listener needs a peer lookup.
        /// </summary>
        static void n_SetLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetLastReadMessageIndex (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for setLastReadMessageIndex with signature
        /// (JLcom/twilio/conversations/CallbackListener;)V.
        /// </summary>
        IntPtr id_setLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_;
        /// <summary>
        /// Packs the same way as AdvanceLastReadMessageIndex, a long in slot 0 and the listener in
        /// slot 1, but calls setLastReadMessageIndex. The two are distinct Java methods with
        /// separate ID caches.
        /// </summary>
        public unsafe void SetLastReadMessageIndex (long p0, global::Twilio.Conversations.ICallbackListener? p1)
        {
            if (id_setLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
                id_setLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "setLastReadMessageIndex", "(JLcom/twilio/conversations/CallbackListener;)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_setLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of setNotificationLevel.
        /// </summary>
        static Delegate? cb_setNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        static Delegate GetSetNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_setNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_ == null)
                cb_setNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_);
            return cb_setNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Resolves the NotificationLevel peer and the status listener from borrowed handles and
        /// calls SetNotificationLevel.
        /// </summary>
        static void n_SetNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.NotificationLevel> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetNotificationLevel (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for setNotificationLevel; the signature's first parameter is the nested
        /// type Conversation$NotificationLevel.
        /// </summary>
        IntPtr id_setNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// The level is a Java object, not a primitive, so it goes in by handle like the listener.
        /// A value obtained from GetNotificationLevel can be passed straight back.
        /// </summary>
        public unsafe void SetNotificationLevel (global::Twilio.Conversations.IConversation.NotificationLevel? p0, global::Twilio.Conversations.IStatusListener? p1)
        {
            if (id_setNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_setNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "setNotificationLevel", "(Lcom/twilio/conversations/Conversation$NotificationLevel;Lcom/twilio/conversations/StatusListener;)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_setNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_, __args);
        }

        /// <summary>
        /// Delegate cache for Java calls of setUniqueName.
        /// </summary>
        static Delegate? cb_setUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
        static Delegate GetSetUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_Handler ()
        {
            if (cb_setUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ == null)
                cb_setUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_);
            return cb_setUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
        }

        /// <summary>
        /// Copies the borrowed unique-name string and resolves the listener before calling
        /// SetUniqueName.
        /// </summary>
        static void n_SetUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetUniqueName (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for setUniqueName.
        /// </summary>
        IntPtr id_setUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
        /// <summary>
        /// Same steps as SetFriendlyName: NewString for the name, the listener by handle, and
        /// DeleteLocalRef on the string after the call returns.
        /// </summary>
        public unsafe void SetUniqueName (string? p0, global::Twilio.Conversations.IStatusListener? p1)
        {
            if (id_setUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
                id_setUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "setUniqueName", "(Ljava/lang/String;Lcom/twilio/conversations/StatusListener;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_setUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_, __args);
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Delegate cache for Java calls of typing.
        /// </summary>
        static Delegate? cb_typing;
#pragma warning disable 0169
        static Delegate GetTypingHandler ()
        {
            if (cb_typing == null)
                cb_typing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Typing);
            return cb_typing;
        }

        /// <summary>
        /// Calls Typing on the managed peer; there are no arguments and no return value to convert.
        /// </summary>
        static void n_Typing (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Typing ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID cache for typing with signature ()V.
        /// </summary>
        IntPtr id_typing;
        /// <summary>
        /// Calls typing () with no arguments and no listener, so this call returns no result and
        /// takes no callback.
        /// </summary>
        public void Typing ()
        {
            if (id_typing == IntPtr.Zero)
                id_typing = JNIEnv.GetMethodID (class_ref, "typing", "()V");
            JNIEnv.CallVoidMethod (Handle, id_typing);
        }
    }
}
