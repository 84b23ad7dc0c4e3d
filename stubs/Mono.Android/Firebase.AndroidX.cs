// Stand-in for the Firebase, Google Play services Tasks and AndroidX bindings: the members the
// project's Android code calls. No device: notifications are reported enabled and Firebase hands
// out one fixed stand-in registration token.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Gms.Tasks
{
	[Register ("com/google/android/gms/tasks/Task", DoNotGenerateAcw = true)]
	public abstract class Task : Java.Lang.Object
	{
		protected Task () { }
		protected Task (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract bool IsComplete { get; }
		public abstract bool IsSuccessful { get; }
		public abstract Java.Lang.Object Result { get; }
		public abstract Java.Lang.Exception Exception { get; }
	}

	// A task that is already complete with its result.
	internal sealed class CompletedTask : Task
	{
		readonly Java.Lang.Object result;
		public CompletedTask (Java.Lang.Object result) { this.result = result; }
		public override bool IsComplete => true;
		public override bool IsSuccessful => true;
		public override Java.Lang.Object Result => result;
		public override Java.Lang.Exception Exception => null;
	}
}

namespace Android.Gms.Extensions
{
	public static class TasksExtensions
	{
		public static System.Threading.Tasks.Task<TResult> AsAsync<TResult> (this Android.Gms.Tasks.Task task) where TResult : Java.Lang.Object
		{
			if (task.IsSuccessful)
				return System.Threading.Tasks.Task.FromResult (task.Result as TResult);
			return System.Threading.Tasks.Task.FromException<TResult> (task.Exception ?? new Java.Lang.Exception ("task failed"));
		}

		public static System.Threading.Tasks.Task AsAsync (this Android.Gms.Tasks.Task task) => task.AsAsync<Java.Lang.Object> ();

		public static System.Runtime.CompilerServices.TaskAwaiter<Java.Lang.Object> GetAwaiter (this Android.Gms.Tasks.Task task)
			=> task.AsAsync<Java.Lang.Object> ().GetAwaiter ();
	}
}

namespace Firebase
{
	public sealed class FirebaseApp : Java.Lang.Object
	{
		public static FirebaseApp InitializeApp (Context context) => new FirebaseApp ();
	}
}

namespace Firebase.Messaging
{
	[Register ("com/google/firebase/messaging/FirebaseMessaging", DoNotGenerateAcw = true)]
	public class FirebaseMessaging : Java.Lang.Object
	{
		// The registration token the stand-in device reports.
		public const string StandInToken = "stand-in-fcm-token";
		public static FirebaseMessaging Instance { get; } = new FirebaseMessaging ();
		public virtual Android.Gms.Tasks.Task GetToken () => new Android.Gms.Tasks.CompletedTask (new Java.Lang.String (StandInToken));
	}

	[Register ("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
	public sealed class RemoteMessage : Java.Lang.Object, Android.OS.IParcelable
	{
		public RemoteMessage (IDictionary<string, string> data) { Data = data ?? new Dictionary<string, string> (); }
		internal RemoteMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public IDictionary<string, string> Data { get; } = new Dictionary<string, string> ();
	}

	[Register ("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
	public class FirebaseMessagingService : Android.App.Service
	{
		public FirebaseMessagingService () { }
		protected FirebaseMessagingService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public override Android.OS.IBinder OnBind (Intent intent) => null;
		public virtual void OnMessageReceived (RemoteMessage message) { }
		public virtual void OnNewToken (string token) { }
	}
}

namespace AndroidX.Core.App
{
	public sealed class NotificationManagerCompat : Java.Lang.Object
	{
		public static NotificationManagerCompat From (Context context) => new NotificationManagerCompat ();
		// The stand-in device allows notifications.
		public bool AreNotificationsEnabled () => true;
	}
}
