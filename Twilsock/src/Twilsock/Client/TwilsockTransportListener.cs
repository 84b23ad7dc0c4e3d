using System;

using Android.Runtime;

namespace Com.Twilio.Twilsock.Client
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.twilsock.client']/interface[@name='TwilsockTransportListener']"
	[global::Android.Runtime.Register ("com/twilio/twilsock/client/TwilsockTransportListener", "", "Com.Twilio.Twilsock.Client.ITwilsockTransportListenerInvoker")]
	public interface ITwilsockTransportListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.twilsock.client']/interface[@name='TwilsockTransportListener']/method[@name='onMessageReceived' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("onMessageReceived", "([B)V", "GetOnMessageReceived_arrayBHandler:Com.Twilio.Twilsock.Client.ITwilsockTransportListenerInvoker, Twilsock")]
		void OnMessageReceived (byte[] data);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.twilsock.client']/interface[@name='TwilsockTransportListener']/method[@name='onTransportConnected' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onTransportConnected", "()V", "GetOnTransportConnectedHandler:Com.Twilio.Twilsock.Client.ITwilsockTransportListenerInvoker, Twilsock")]
		void OnTransportConnected ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.twilsock.client']/interface[@name='TwilsockTransportListener']/method[@name='onTransportDisconnected' and count(parameter)=1 and parameter[1][@type='com.twilio.util.ErrorInfo']]"
		[global::Android.Runtime.Register ("onTransportDisconnected", "(Lcom/twilio/util/ErrorInfo;)V", "GetOnTransportDisconnected_Lcom_twilio_util_ErrorInfo_Handler:Com.Twilio.Twilsock.Client.ITwilsockTransportListenerInvoker, Twilsock")]
		void OnTransportDisconnected (global::Com.Twilio.Util.ErrorInfo errorInfo);

	}
}
