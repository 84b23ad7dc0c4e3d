/*
 * Adapts the untyped Java success callback into a typed one by casting the result to T before
 * handing it to the subclass's OnSuccess.
 */
namespace Twilio.Conversations;

public abstract class CallbackListener<T> : global::Java.Lang.Object, global::Twilio.Conversations.ICallbackListener where T : class, global::Android.Runtime.IJavaObject {

	protected CallbackListener ()
	{
	}

	void global::Twilio.Conversations.ICallbackListener.OnSuccess (global::Java.Lang.Object result)
	{
			OnSuccess (global::Android.Runtime.Extensions.JavaCast<T> (result));
	}

	public abstract void OnSuccess (T result);

	/// <summary>
	/// Errors are silently ignored unless a subclass overrides this.
	/// </summary>
	public virtual void OnError (global::Com.Twilio.Util.ErrorInfo errorInfo)
	{
	}
}
