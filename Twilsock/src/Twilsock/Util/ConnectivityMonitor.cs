/*
 * Exposes the Java interface com/twilio/twilsock/util/ConnectivityMonitor to .NET as
 * IConnectivityMonitor, through Android.Runtime.Register attributes that tie each member to its
 * Java method name and JNI signature. Callers can query network availability and call Start and
 * Stop.
 */
using System;

using Android.Runtime;

namespace Com.Twilio.Twilsock.Util
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.twilsock.util']/interface[@name='ConnectivityMonitor']"
	[global::Android.Runtime.Register ("com/twilio/twilsock/util/ConnectivityMonitor", "", "Com.Twilio.Twilsock.Util.IConnectivityMonitorInvoker")]
	public interface IConnectivityMonitor : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.twilsock.util']/interface[@name='ConnectivityMonitor']/method[@name='isNetworkAvailable' and count(parameter)=0]"
		bool IsNetworkAvailable {
			// The Register attribute goes on the getter, not the property, because the Java side
			// has a method isNetworkAvailable; "()Z" means it takes no arguments and returns a
			// boolean.
			[global::Android.Runtime.Register ("isNetworkAvailable", "()Z", "GetIsNetworkAvailableHandler:Com.Twilio.Twilsock.Util.IConnectivityMonitorInvoker, Twilsock")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.twilsock.util']/interface[@name='ConnectivityMonitor']/method[@name='start' and count(parameter)=0]"
		[global::Android.Runtime.Register ("start", "()V", "GetStartHandler:Com.Twilio.Twilsock.Util.IConnectivityMonitorInvoker, Twilsock")]
		void Start ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.twilsock.util']/interface[@name='ConnectivityMonitor']/method[@name='stop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler:Com.Twilio.Twilsock.Util.IConnectivityMonitorInvoker, Twilsock")]
		void Stop ();

	}
}
