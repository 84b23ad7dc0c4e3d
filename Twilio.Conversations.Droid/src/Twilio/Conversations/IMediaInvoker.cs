/*
 * Exposes a Java media attachment to .NET, binding each member through its Register attribute to a
 * Java method signature and an IMediaInvoker handler. Metadata comes from plain getters, while the
 * content URL arrives through a callback listener, which GetTemporaryContentUrlAsync wraps into an
 * awaitable task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations
{
	[global::Android.Runtime.Register("com/twilio/conversations/Media", "", "Twilio.Conversations.IMediaInvoker")]
	public partial interface IMedia : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		global::Twilio.Conversations.MediaCategory Category
		{
			[global::Android.Runtime.Register("getCategory", "()Lcom/twilio/conversations/MediaCategory;", "GetGetCategoryHandler:Twilio.Conversations.IMediaInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? ContentType
		{
			[global::Android.Runtime.Register("getContentType", "()Ljava/lang/String;", "GetGetContentTypeHandler:Twilio.Conversations.IMediaInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? Filename
		{
			[global::Android.Runtime.Register("getFilename", "()Ljava/lang/String;", "GetGetFilenameHandler:Twilio.Conversations.IMediaInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? Sid
		{
			[global::Android.Runtime.Register("getSid", "()Ljava/lang/String;", "GetGetSidHandler:Twilio.Conversations.IMediaInvoker, Twilio.Conversations.Droid")]
			get;
		}

		long Size
		{
			// The JNI signature "()J" denotes a Java long, matching this 64-bit property.
			[global::Android.Runtime.Register("getSize", "()J", "GetGetSizeHandler:Twilio.Conversations.IMediaInvoker, Twilio.Conversations.Droid")]
			get;
		}

		/// <summary>
		/// The listener receives the result later; the returned token is the handle for cancelling
		/// the pending request.
		/// </summary>
		[global::Android.Runtime.Register("getTemporaryContentUrl", "(Lcom/twilio/conversations/CallbackListener;)Lcom/twilio/conversations/CancellationToken;", "GetGetTemporaryContentUrl_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IMediaInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.ICancellationToken GetTemporaryContentUrl(global::Twilio.Conversations.ICallbackListener listener);

		public async Task<string?> GetTemporaryContentUrlAsync(System.Threading.CancellationToken cancellationToken = default)
		{
			var listener = new AsyncCallbackListener<Java.Lang.String>();
			// The registration is disposed only when the method returns after the await, so it
			// covers the whole wait.
			using var reg = Utils.CancelWith(this.GetTemporaryContentUrl(listener), cancellationToken);

			// A null Java result stays null through ?.; otherwise ToString converts it.
			return (await listener.GetResultAsync())?.ToString();
		}
	}
}
