/*
 * Binds the Java nested type Message$Options as a fluent interface for describing a message: a
 * body, attributes, a media stream plus a string, a media file name and a progress listener. Each
 * With method returns IMessageOptions, per its JNI signature, so calls can be chained. All
 * arguments are nullable on the managed side.
 */
using System;
using Android.Runtime;
using System.Diagnostics.CodeAnalysis;
using Java.Interop;

namespace Twilio.Conversations
{
	[global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/Message$Options", "", "Twilio.Conversations.IMessageOptionsInvoker")]
	public interface IMessageOptions : IJavaObject {


		/// <summary>
		/// JsonAttributes is passed where the Java signature expects
		/// com.twilio.conversations.Attributes.
		/// </summary>
		[Register ("withAttributes", "(Lcom/twilio/conversations/Attributes;)Lcom/twilio/conversations/Message$Options;", "GetWithAttributes_Lcom_twilio_conversations_Attributes_Handler:Twilio.Conversations.IMessageOptionsInvoker, Twilio.Conversations.Droid")]
		IMessageOptions WithAttributes (JsonAttributes? p0);


		[Register ("withBody", "(Ljava/lang/String;)Lcom/twilio/conversations/Message$Options;", "GetWithBody_Ljava_lang_String_Handler:Twilio.Conversations.IMessageOptionsInvoker, Twilio.Conversations.Droid")]
		IMessageOptions WithBody (string? p0);


		/// <summary>
		/// The .NET Stream appears to Java as java.io.InputStream, per the signature, and the
		/// second argument as a java.lang.String.
		/// </summary>
		[Register ("withMedia", "(Ljava/io/InputStream;Ljava/lang/String;)Lcom/twilio/conversations/Message$Options;", "GetWithMedia_Ljava_io_InputStream_Ljava_lang_String_Handler:Twilio.Conversations.IMessageOptionsInvoker, Twilio.Conversations.Droid")]
		IMessageOptions WithMedia (global::System.IO.Stream? p0, string? p1);


		[Register ("withMediaFileName", "(Ljava/lang/String;)Lcom/twilio/conversations/Message$Options;", "GetWithMediaFileName_Ljava_lang_String_Handler:Twilio.Conversations.IMessageOptionsInvoker, Twilio.Conversations.Droid")]
		IMessageOptions WithMediaFileName (string? p0);


		/// <summary>
		/// Takes the IProgressListener from IProgressListener.cs, so either a Java listener wrapped
		/// by IProgressListenerInvoker or a managed implementation can be attached.
		/// </summary>
		[Register ("withMediaProgressListener", "(Lcom/twilio/conversations/ProgressListener;)Lcom/twilio/conversations/Message$Options;", "GetWithMediaProgressListener_Lcom_twilio_conversations_ProgressListener_Handler:Twilio.Conversations.IMessageOptionsInvoker, Twilio.Conversations.Droid")]
		IMessageOptions WithMediaProgressListener (global::Twilio.Conversations.IProgressListener? p0);

	}
}
