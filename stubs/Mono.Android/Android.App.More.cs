// Stand-in for more of Mono.Android's Android.App (manifest attributes, dialogs, notifications),
// Android.Resource ids and Google Material's Snackbar: members the project's Android code calls.
// Nothing is shown: dialogs, notifications and snackbars only record that they were asked for.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
		public string Name { get; set; }
		public bool Enabled { get; set; } = true;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public string Icon { get; set; }
		public bool MainLauncher { get; set; }
		public bool Exported { get; set; }
		public bool NoHistory { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Theme { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions) { Actions = actions; }
		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
		public string DataPathPrefix { get; set; }
		public string [] DataSchemes { get; set; }
		public string [] DataHosts { get; set; }
		public bool AutoVerify { get; set; }
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		public bool IsShowing { get; private set; }
		public virtual Android.Views.Window Window { get; } = new Android.Views.Window ();
		public virtual void Show () { IsShowing = true; }
		public virtual void Hide () { IsShowing = false; }
		public virtual void Cancel () { IsShowing = false; }
		public virtual void Dismiss () { IsShowing = false; }
	}

	public class AlertDialog : Dialog
	{
		public class Builder : Java.Lang.Object
		{
			public Builder (Context context) { }
			public virtual Builder SetTitle (string title) => this;
			public virtual Builder SetMessage (string message) => this;
			public virtual Builder SetView (Android.Views.View view) => this;
			public virtual Builder SetCancelable (bool cancelable) => this;
			public virtual Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => this;
			public virtual Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) => this;
			public virtual Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) => this;
			public virtual AlertDialog Create () => new AlertDialog ();
			public virtual AlertDialog Show () { var d = Create (); d.Show (); return d; }
		}
	}

	public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance) { Id = id; }
		public string Id { get; }
	}

	[Flags]
	public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728, Immutable = 67108864, Mutable = 33554432 }

	public sealed class PendingIntent : Java.Lang.Object
	{
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent ();
	}

	public class Notification : Java.Lang.Object
	{
		public class Style : Java.Lang.Object { }

		public class BigTextStyle : Style
		{
			public virtual BigTextStyle BigText (string cs) => this;
		}

		public class Builder : Java.Lang.Object
		{
			public Builder (Context context) { }
			public Builder (Context context, string channelId) { }
			public virtual Builder SetSmallIcon (int icon) => this;
			public virtual Builder SetContentTitle (string title) => this;
			public virtual Builder SetContentText (string text) => this;
			public virtual Builder SetAutoCancel (bool autoCancel) => this;
			public virtual Builder SetContentIntent (PendingIntent intent) => this;
			public virtual Builder SetStyle (Style style) => this;
			public virtual Notification Build () => new Notification ();
		}
	}

	public class NotificationManager : Java.Lang.Object
	{
		public static NotificationManager FromContext (Context context) => new NotificationManager ();
		public virtual NotificationChannel GetNotificationChannel (string channelId) => null;
		public virtual void CreateNotificationChannel (NotificationChannel channel) { }
		public virtual void Notify (int id, Notification notification) { }
	}
}

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
		}
	}

	public static class Resource
	{
		public static class Id
		{
			public const int Content = 16908290;
		}
	}
}

namespace Google.Android.Material.Snackbar
{
	public class Snackbar : Java.Lang.Object
	{
		Snackbar (global::Android.Views.View parent) { View = new global::Android.Views.ViewGroup (parent?.Context); }
		public global::Android.Views.View View { get; }
		public static Snackbar Make (global::Android.Views.View view, string text, int duration) => new Snackbar (view);
		public virtual void Show () { }
	}
}
