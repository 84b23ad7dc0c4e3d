/*
 * Lets managed code build a Java notification payload from a string-to-string dictionary and read
 * back its author, body, conversation, media and message fields and its kind. Each property calls
 * the matching Java getter through the shared _members table. Every getter is also paired with a
 * cached static delegate, a handler method and an n_ callback. The Register attribute names the
 * handler, so when a managed subclass overrides the getter, Java reaches the override through the
 * n_ callback, which returns the managed value converted back to JNI. The nested Java enum is
 * named Type, so inside this class it hides System.Type, and the GetType method likewise hides
 * object.GetType.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Twilio.Conversations {
    [Register ("com/twilio/conversations/NotificationPayload", DoNotGenerateAcw=true)]
    public class NotificationPayload : Java.Lang.Object {

        /// <summary>
        /// A C# const, so callers compile in the literal -1 and never read the Java field at run
        /// time; a different Java value would not reach callers that were already compiled.
        /// </summary>
        [Register ("INVALID_MESSAGE_INDEX")]
        public const long InvalidMessageIndex = -1L;

        /// <summary>
        /// Lookup table for the outer Java class. The nested Type class keeps its own _members, so
        /// a method string for one class only works with that class's table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/NotificationPayload", typeof (NotificationPayload));
        /// <summary>
        /// Managed view of the Java enum nested in the payload class. Naming it Type hides
        /// System.Type for all code inside NotificationPayload, which is why the threshold
        /// properties spell out global::System.Type.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/NotificationPayload$Type", DoNotGenerateAcw=true)]
        public sealed class Type : global::Java.Lang.Enum {

            static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/NotificationPayload$Type", typeof (global::Twilio.Conversations.NotificationPayload.Type));

            /// <summary>
            /// Each of the four constants reads its Java static field on every access and wraps the
            /// result, taking ownership of the returned local reference so it is freed after
            /// wrapping.
            /// </summary>
            [global::Android.Runtime.Register ("ADDED_TO_CONVERSATION")]
            public static global::Twilio.Conversations.NotificationPayload.Type AddedToConversation {
                get { return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.NotificationPayload.Type>(_members.StaticFields.GetObjectValue("ADDED_TO_CONVERSATION.Lcom/twilio/conversations/NotificationPayload$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [global::Android.Runtime.Register ("NEW_MESSAGE")]
            public static global::Twilio.Conversations.NotificationPayload.Type NewMessage {
                get { return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.NotificationPayload.Type>(_members.StaticFields.GetObjectValue("NEW_MESSAGE.Lcom/twilio/conversations/NotificationPayload$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [global::Android.Runtime.Register ("REMOVED_FROM_CONVERSATION")]
            public static global::Twilio.Conversations.NotificationPayload.Type RemovedFromConversation {
                get { return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.NotificationPayload.Type>(_members.StaticFields.GetObjectValue("REMOVED_FROM_CONVERSATION.Lcom/twilio/conversations/NotificationPayload$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [global::Android.Runtime.Register ("UNKNOWN")]
            public static global::Twilio.Conversations.NotificationPayload.Type Unknown {
                get { return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.NotificationPayload.Type>(_members.StaticFields.GetObjectValue("UNKNOWN.Lcom/twilio/conversations/NotificationPayload$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            /// <summary>
            /// JNI class reference of the nested enum, distinct from the outer class_ref; it is
            /// owned by the peer type inside this class's _members.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// These overrides give the Java.Lang.Object base this enum's JNI class and managed
            /// type, both taken from _members.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used when an existing Java enum reference is wrapped, for example by GetObject in
            /// the members below; transfer says whether the wrapper takes over that reference.
            /// </summary>
            internal Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            public unsafe int Value {
                [Register ("getValue", "()I", "")]
                get {
                    // Returns the integer from Java getValue directly, so there is no reference to
                    // convert or release.
                    return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
                }
            }

            [Register ("fromInt", "(I)Lcom/twilio/conversations/NotificationPayload$Type;", "")]
            public static unsafe global::Twilio.Conversations.NotificationPayload.Type FromInt (int value)
            {
                // An int goes into the JNI argument slot as it is, so unlike FromString there is
                // no local reference to create and no finally block to free one.
                const string __id = "fromInt.(I)Lcom/twilio/conversations/NotificationPayload$Type;";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.NotificationPayload.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register ("fromString", "(Ljava/lang/String;)Lcom/twilio/conversations/NotificationPayload$Type;", "")]
            public static unsafe global::Twilio.Conversations.NotificationPayload.Type FromString (string @in)
            {
                const string __id = "fromString.(Ljava/lang/String;)Lcom/twilio/conversations/NotificationPayload$Type;";
                // The managed string becomes a Java string local reference that has to last
                // through the call; it is released in finally, also when the Java method throws.
                IntPtr native_in = JNIEnv.NewString (@in);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_in);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.NotificationPayload.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_in);
                }
            }

            [Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/NotificationPayload$Type;", "")]
            public static unsafe global::Twilio.Conversations.NotificationPayload.Type ValueOf (string name)
            {
                // Standard Java enum lookup by constant name, such as NEW_MESSAGE; a name that no
                // constant has makes the Java call throw instead of returning null.
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/NotificationPayload$Type;";
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.NotificationPayload.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            [Register ("values", "()[Lcom/twilio/conversations/NotificationPayload$Type;", "")]
            public static unsafe global::Twilio.Conversations.NotificationPayload.Type[] Values ()
            {
                const string __id = "values.()[Lcom/twilio/conversations/NotificationPayload$Type;";
                // Java returns a fresh array; GetArray turns it into a managed array of wrappers
                // and, with TransferLocalRef, frees the Java array reference.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return (global::Twilio.Conversations.NotificationPayload.Type[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.NotificationPayload.Type));
            }
        }

        /// <summary>
        /// JNI class reference of NotificationPayload itself, held by the outer _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Base-class hooks; ThresholdType reports the managed type registered with _members, not
        /// the runtime type of a subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object without running a Java constructor; it is protected so
        /// that subclasses and the runtime can bind a managed object to a reference they already
        /// hold.
        /// </summary>
        protected NotificationPayload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/constructor[@name='NotificationPayload' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
        [Register (".ctor", "(Ljava/util/Map;)V", "")]
        public unsafe NotificationPayload (global::System.Collections.Generic.IDictionary<string, string> payload) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java constructor that takes a java.util.Map and returns void.
            const string __id = "(Ljava/util/Map;)V";
            // The base constructor may already have bound a Java object, for instance when Java
            // itself is creating this managed peer; in that case no second Java instance is made.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;
            // Turns the dictionary into a java.util.Map local reference for the call; it is
            // deleted in finally once the Java constructor has returned.
            IntPtr native_payload = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (payload);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_payload);
                // The cast to object is needed because GetType on NotificationPayload returns the
                // payload kind. object.GetType gives the runtime System.Type, so a managed
                // subclass is created as its own Java peer class rather than as the base class.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // SetHandle takes over the new local reference and binds it to this object before
                // FinishCreateInstance runs the Java constructor body.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_payload);
                // Keeps the caller's dictionary from being collected before the Java call that
                // uses its converted handle has finished.
                global::System.GC.KeepAlive (payload);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed getAuthor callback; it stays null until the
        /// handler first runs and is then reused for every later request.
        /// </summary>
        static Delegate cb_getAuthor;
#pragma warning disable 0169
        /// <summary>
        /// Named by the connector string in the Register attribute on Author, so the runtime finds
        /// it by name when a managed subclass overrides getAuthor; nothing in this class calls it
        /// directly.
        /// </summary>
        static Delegate GetGetAuthorHandler ()
        {
            if (cb_getAuthor == null)
                cb_getAuthor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAuthor);
            return cb_getAuthor;
        }

        /// <summary>
        /// The entry point Java calls on the override path. It finds the managed peer without
        /// taking ownership of native__this, which belongs to the Java caller, reads the virtual
        /// Author property so the override runs, and returns a new Java string local reference.
        /// </summary>
        static IntPtr n_GetAuthor (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Author);
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getAuthor' and count(parameter)=0]"
        public virtual unsafe string Author {
            [Register ("getAuthor", "()Ljava/lang/String;", "GetGetAuthorHandler")]
            get {
                // InvokeVirtualObjectMethod dispatches virtually when the object is exactly this
                // class, but calls this class's Java getAuthor nonvirtually for a managed
                // subclass, so a base call from an override does not loop back into it. GetString
                // converts the result and frees its local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAuthor.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same lazy caching as cb_getAuthor, here for getBody.
        /// </summary>
        static Delegate cb_getBody;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PP_L cast fixes the native shape of the callback: an environment pointer
        /// and a this pointer in, an object reference out.
        /// </summary>
        static Delegate GetGetBodyHandler ()
        {
            if (cb_getBody == null)
                cb_getBody = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBody);
            return cb_getBody;
        }

        static IntPtr n_GetBody (IntPtr jnienv, IntPtr native__this)
        {
            // Returns the managed Body value, so Java sees a subclass override; each call makes a
            // new local string reference for Java to own.
            return JNIEnv.NewString (Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Body);
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getBody' and count(parameter)=0]"
        public virtual unsafe string Body {
            [Register ("getBody", "()Ljava/lang/String;", "GetGetBodyHandler")]
            get {
                // Same call pattern as Author, keyed by the getBody name-and-signature string.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBody.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getConversationSid;
#pragma warning disable 0169
        static Delegate GetGetConversationSidHandler ()
        {
            if (cb_getConversationSid == null)
                cb_getConversationSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConversationSid);
            return cb_getConversationSid;
        }

        static IntPtr n_GetConversationSid (IntPtr jnienv, IntPtr native__this)
        {
            // Bridges Java calls of getConversationSid to the managed property, in the same way as
            // n_GetAuthor.
            return JNIEnv.NewString (Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ConversationSid);
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getConversationSid' and count(parameter)=0]"
        public virtual unsafe string ConversationSid {
            [Register ("getConversationSid", "()Ljava/lang/String;", "GetGetConversationSidHandler")]
            get {
                // Reads the conversation identifier from the Java object on every access; nothing
                // is cached on the managed side.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getConversationSid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getConversationTitle;
#pragma warning disable 0169
        static Delegate GetGetConversationTitleHandler ()
        {
            if (cb_getConversationTitle == null)
                cb_getConversationTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConversationTitle);
            return cb_getConversationTitle;
        }

        static IntPtr n_GetConversationTitle (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ConversationTitle);
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getConversationTitle' and count(parameter)=0]"
        public virtual unsafe string ConversationTitle {
            [Register ("getConversationTitle", "()Ljava/lang/String;", "GetGetConversationTitleHandler")]
            get {
                // Same uncached string read, here for the conversation title.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getConversationTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getMediaContentType;
#pragma warning disable 0169
        static Delegate GetGetMediaContentTypeHandler ()
        {
            if (cb_getMediaContentType == null)
                cb_getMediaContentType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaContentType);
            return cb_getMediaContentType;
        }

        static IntPtr n_GetMediaContentType (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MediaContentType);
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getMediaContentType' and count(parameter)=0]"
        public virtual unsafe string MediaContentType {
            [Register ("getMediaContentType", "()Ljava/lang/String;", "GetGetMediaContentTypeHandler")]
            get {
                // Reads the media content type string from Java on every access, with the same
                // ownership rules as the other string getters.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMediaContentType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Holds the callback for a long-returning getter, whose delegate shape differs from the
        /// string getters.
        /// </summary>
        static Delegate cb_getMediaCount;
#pragma warning disable 0169
        static Delegate GetGetMediaCountHandler ()
        {
            // _JniMarshal_PP_J marks a callback returning a JNI long (J), matching
            // n_GetMediaCount, whereas the string getters use L for an object reference.
            if (cb_getMediaCount == null)
                cb_getMediaCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetMediaCount);
            return cb_getMediaCount;
        }

        static long n_GetMediaCount (IntPtr jnienv, IntPtr native__this)
        {
            // A long goes back to Java by value, so unlike the string callbacks no local reference
            // is created here.
            return Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MediaCount;
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getMediaCount' and count(parameter)=0]"
        public virtual unsafe long MediaCount {
            [Register ("getMediaCount", "()J", "GetGetMediaCountHandler")]
            get {
                // InvokeVirtualInt64Method returns the Java long directly; there is no reference
                // to convert or free.
                return _members.InstanceMethods.InvokeVirtualInt64Method ("getMediaCount.()J", this, null);
            }
        }

        static Delegate cb_getMediaFilename;
#pragma warning disable 0169
        static Delegate GetGetMediaFilenameHandler ()
        {
            if (cb_getMediaFilename == null)
                cb_getMediaFilename = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaFilename);
            return cb_getMediaFilename;
        }

        static IntPtr n_GetMediaFilename (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MediaFilename);
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getMediaFilename' and count(parameter)=0]"
        public virtual unsafe string MediaFilename {
            [Register ("getMediaFilename", "()Ljava/lang/String;", "GetGetMediaFilenameHandler")]
            get {
                // String read of the media file name, converted and freed by GetString like the
                // other string getters.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMediaFilename.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getMediaSid;
#pragma warning disable 0169
        static Delegate GetGetMediaSidHandler ()
        {
            if (cb_getMediaSid == null)
                cb_getMediaSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaSid);
            return cb_getMediaSid;
        }

        static IntPtr n_GetMediaSid (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MediaSid);
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getMediaSid' and count(parameter)=0]"
        public virtual unsafe string MediaSid {
            [Register ("getMediaSid", "()Ljava/lang/String;", "GetGetMediaSidHandler")]
            get {
                // Reads the media identifier string from Java on each access.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMediaSid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getMediaSize;
#pragma warning disable 0169
        static Delegate GetGetMediaSizeHandler ()
        {
            if (cb_getMediaSize == null)
                cb_getMediaSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetMediaSize);
            return cb_getMediaSize;
        }

        static long n_GetMediaSize (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MediaSize;
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getMediaSize' and count(parameter)=0]"
        public virtual unsafe long MediaSize {
            [Register ("getMediaSize", "()J", "GetGetMediaSizeHandler")]
            get {
                // Another long read straight from Java, by the same path as MediaCount.
                return _members.InstanceMethods.InvokeVirtualInt64Method ("getMediaSize.()J", this, null);
            }
        }

        static Delegate cb_getMessageIndex;
#pragma warning disable 0169
        static Delegate GetGetMessageIndexHandler ()
        {
            if (cb_getMessageIndex == null)
                cb_getMessageIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetMessageIndex);
            return cb_getMessageIndex;
        }

        static long n_GetMessageIndex (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MessageIndex;
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getMessageIndex' and count(parameter)=0]"
        public virtual unsafe long MessageIndex {
            [Register ("getMessageIndex", "()J", "GetGetMessageIndexHandler")]
            get {
                // Returns the raw Java long; this getter itself does not map any value to
                // InvalidMessageIndex or to any other marker.
                return _members.InstanceMethods.InvokeVirtualInt64Method ("getMessageIndex.()J", this, null);
            }
        }

        static Delegate cb_getMessageSid;
#pragma warning disable 0169
        static Delegate GetGetMessageSidHandler ()
        {
            if (cb_getMessageSid == null)
                cb_getMessageSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageSid);
            return cb_getMessageSid;
        }

        static IntPtr n_GetMessageSid (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MessageSid);
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getMessageSid' and count(parameter)=0]"
        public virtual unsafe string MessageSid {
            [Register ("getMessageSid", "()Ljava/lang/String;", "GetGetMessageSidHandler")]
            get {
                // Reads the message identifier string from Java on each access.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMessageSid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getSound;
#pragma warning disable 0169
        static Delegate GetGetSoundHandler ()
        {
            if (cb_getSound == null)
                cb_getSound = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSound);
            return cb_getSound;
        }

        static IntPtr n_GetSound (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sound);
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getSound' and count(parameter)=0]"
        public virtual unsafe string Sound {
            [Register ("getSound", "()Ljava/lang/String;", "GetGetSoundHandler")]
            get {
                // Reads the sound string from Java on each access, with the same reference
                // handling as Author.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSound.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getType;
#pragma warning disable 0169
        static Delegate GetGetTypeHandler ()
        {
            // Uses the L shape because the callback returns the enum as an object reference.
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
            return cb_getType;
        }

        static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
        {
            // GetType here binds to NotificationPayload.GetType, the payload kind, because that
            // method hides object.GetType for this static type; ToLocalJniHandle gives Java a new
            // local reference to the enum's Java object.
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Twilio.Conversations.NotificationPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetType ());
        }
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='NotificationPayload']/method[@name='getType' and count(parameter)=0]"
        [Register ("getType", "()Lcom/twilio/conversations/NotificationPayload$Type;", "GetGetTypeHandler")]
        public virtual unsafe global::Twilio.Conversations.NotificationPayload.Type GetType ()
        {
            // Asks Java for the payload kind and wraps the enum reference. Callers holding a
            // NotificationPayload who want the runtime System.Type have to cast to object first,
            // as the constructor does.
            return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.NotificationPayload.Type> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getType.()Lcom/twilio/conversations/NotificationPayload$Type;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
