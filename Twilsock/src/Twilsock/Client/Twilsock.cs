using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Com.Twilio.Twilsock.Client
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.twilsock.client']/interface[@name='Twilsock']"
	[global::Android.Runtime.Register ("com/twilio/twilsock/client/Twilsock", "", "Com.Twilio.Twilsock.Client.ITwilsockInvoker")]
	public interface ITwilsock : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.twilsock.client']/interface[@name='Twilsock']/method[@name='connect' and count(parameter)=0]"
		[global::Android.Runtime.Register ("connect", "()V", "GetConnectHandler:Com.Twilio.Twilsock.Client.ITwilsockInvoker, Twilsock")]
		void Connect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.twilsock.client']/interface[@name='Twilsock']/method[@name='disconnect' and count(parameter)=0]"
		[global::Android.Runtime.Register ("disconnect", "()V", "GetDisconnectHandler:Com.Twilio.Twilsock.Client.ITwilsockInvoker, Twilsock")]
		void Disconnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.twilsock.client']/interface[@name='Twilsock']/method[@name='handleMessageReceived' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("handleMessageReceived", "([B)V", "GetHandleMessageReceived_arrayBHandler:Com.Twilio.Twilsock.Client.ITwilsockInvoker, Twilsock")]
		void HandleMessageReceived (byte[] data);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.twilsock.client']/interface[@name='Twilsock']/method[@name='populateInitRegistrations' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("populateInitRegistrations", "(Ljava/util/Set;)V", "GetPopulateInitRegistrations_Ljava_util_Set_Handler:Com.Twilio.Twilsock.Client.ITwilsockInvoker, Twilsock")]
		void PopulateInitRegistrations (global::System.Collections.Generic.ICollection<string> messageTypes);

	}
}
