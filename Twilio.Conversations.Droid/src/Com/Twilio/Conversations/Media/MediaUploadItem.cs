/*
 * Wraps an existing Java com/twilio/conversations/media/MediaUploadItem object so C# code can read
 * its category, content type, file name and upload listener. One peer-members object is created
 * for the whole type. It supplies the Java class handle to the type-level properties and makes
 * every getter call through JNI. The only constructor takes a Java reference, so instances come
 * from Java handing one over.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Conversations.Media
{
    /// <summary>
    /// <para>MediaUploadItem describes the media to upload </para>
    /// </summary>
    /// <java-name>com/twilio/conversations/media/MediaUploadItem</java-name>
    [Register("com/twilio/conversations/media/MediaUploadItem", DoNotGenerateAcw = true)]
    public sealed class MediaUploadItem : global::Java.Lang.Object
    {
        /// <summary>
        /// Links the Java class name to this managed type. Every property here reads from this one
        /// shared object or calls through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/conversations/media/MediaUploadItem", typeof(MediaUploadItem));

        /// <summary>
        /// Returns the handle of the resolved Java class, which is the same value ThresholdClass
        /// gives.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that the MemberName passed is being preserved.")]

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that the MemberName passed is being preserved.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that the MemberName passed is being preserved.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
            // which managed type this peer stands for.
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that the MemberName passed is being preserved.")]

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "It is expected that the MemberName passed is being preserved.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Adopts an existing Java object reference. The transfer argument says whether the wrapper
        /// takes ownership of that JNI reference or must keep its own.
        /// </summary>
        internal MediaUploadItem(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

		public unsafe global::Twilio.Conversations.MediaCategory Category
		{
			[Register ("getCategory", "()Lcom/twilio/conversations/MediaCategory;", "")]
			get {
				// Calls getCategory without virtual dispatch and wraps the returned Java object as
				// a MediaCategory. TransferLocalRef hands the local reference to the wrapper, so
				// it is released once the object is wrapped.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.MediaCategory> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCategory.()Lcom/twilio/conversations/MediaCategory;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string ContentType
		{
			[Register ("getContentType", "()Ljava/lang/String;", "")]
			get {
				// Converts the returned Java string to a .NET string and releases the local
				// reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getContentType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? Filename
		{
			[Register ("getFilename", "()Ljava/lang/String;", "")]
			get {
				// Filename is nullable, so a null Java string comes back as null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFilename.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Twilio.Conversations.IMediaUploadListener? Listener
		{
			[Register ("getListener", "()Lcom/twilio/conversations/MediaUploadListener;", "")]
			get {
				// The listener comes back as a managed IMediaUploadListener wrapper, or as null
				// when the Java getter returns null.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMediaUploadListener> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getListener.()Lcom/twilio/conversations/MediaUploadListener;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
