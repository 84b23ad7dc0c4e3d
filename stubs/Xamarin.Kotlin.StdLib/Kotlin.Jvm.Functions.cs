// Stand-in for Xamarin.Kotlin.StdLib: kotlin.jvm.functions.Function1, the block type that Twilio.Conversations.Droid's
// MessageBuilder extension methods take. No Kotlin runtime exists here.
using Android.Runtime;

namespace Kotlin.Jvm.Functions
{
	[Register ("kotlin/jvm/functions/Function1", "", "Kotlin.Jvm.Functions.IFunction1Invoker")]
	public interface IFunction1 : IJavaObject
	{
		Java.Lang.Object Invoke (Java.Lang.Object p0);
	}
}
