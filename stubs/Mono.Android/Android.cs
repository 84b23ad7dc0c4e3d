// Stand-in for Mono.Android's platform classes (Android.App, .Content, .OS, .Net, .Webkit, .Widget,
// .Views, .Graphics, .Locations, .Util) and Org.Json: only the members the project's code calls.
// There is no device: calls do nothing and return defaults.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";
		public const string NotificationService = "notification";
		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual Android.Content.Res.Resources Resources => new Android.Content.Res.Resources ();
		public virtual Android.Content.PM.PackageManager PackageManager => new Android.Content.PM.PackageManager ();
		public virtual string PackageName => null;
		public virtual Context ApplicationContext => this;
		public virtual Java.Lang.Object GetSystemService (string name) => null;
		public virtual void StartActivity (Intent intent) { }
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) => null;
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter, [GeneratedEnum] ReceiverFlags flags) => null;
		public virtual void UnregisterReceiver (BroadcastReceiver receiver) { }
		public virtual string GetString (int resId) => null;
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper () { }
		public ContextWrapper (Context @base) { }
		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Flags]
	public enum ReceiverFlags { None = 0, VisibleToInstantApps = 1, Exported = 2, NotExported = 4 }

	[Flags]
	public enum ActivityFlags { NewTask = 268435456, ClearTop = 67108864, SingleTop = 536870912, ClearTask = 32768, NoHistory = 1073741824 }

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		readonly Dictionary<string, object> extras = new ();
		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { }
		protected Intent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public Android.OS.Bundle Extras => null;
		public virtual Intent AddFlags (ActivityFlags flags) => this;
		public virtual Intent SetFlags (ActivityFlags flags) => this;
		public virtual Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public virtual Intent SetAction (string action) { Action = action; return this; }
		public virtual Intent AddCategory (string category) => this;
		public virtual Intent SetPackage (string packageName) => this;
		public virtual Intent PutExtra (string name, string value) { extras [name] = value; return this; }
		public virtual Intent PutExtra (string name, bool value) { extras [name] = value; return this; }
		public virtual Intent PutExtra (string name, int value) { extras [name] = value; return this; }
		public virtual Intent PutExtra (string name, Android.OS.Bundle value) { extras [name] = value; return this; }
		public virtual Intent PutExtras (Android.OS.Bundle extras) => this;
		public virtual bool HasExtra (string name) => extras.ContainsKey (name);
		public virtual string GetStringExtra (string name) => extras.TryGetValue (name, out var v) ? v as string : null;
		public virtual bool GetBooleanExtra (string name, bool defaultValue) => extras.TryGetValue (name, out var v) && v is bool b ? b : defaultValue;
		public virtual Java.Lang.Object GetParcelableExtra (string name) => null;
		public virtual Android.OS.Bundle GetBundleExtra (string name) => extras.TryGetValue (name, out var v) ? v as Android.OS.Bundle : null;
	}

	public class IntentFilter : Java.Lang.Object
	{
		public IntentFilter () { }
		public IntentFilter (string action) { }
		public virtual void AddAction (string action) { }
	}

	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnReceive (Context context, Intent intent);
	}

	public interface IDialogInterface : IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public virtual Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics ();
		public virtual Configuration Configuration => new Configuration ();
		public virtual string GetString (int id) => null;
		public virtual int GetIdentifier (string name, string defType, string defPackage) => 0;
		public virtual int GetDimensionPixelSize (int id) => 0;
		public virtual Android.Graphics.Drawables.Drawable GetDrawable (int id) => null;
		public static Resources System => new Resources ();
	}

	public class Configuration : Java.Lang.Object
	{
		public float FontScale { get; set; } = 1;
		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
	}

	public class ColorStateList : Java.Lang.Object
	{
		public static ColorStateList ValueOf (Android.Graphics.Color color) => new ColorStateList ();
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5 }
	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	[Flags]
	public enum ConfigChanges { Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64, Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048, Density = 4096, LayoutDirection = 8192, FontScale = 1073741824 }

	public enum Permission { Denied = -1, Granted = 0 }

	[Flags]
	public enum PackageInfoFlags { Activities = 1, MetaData = 128 }

	public class PackageInfo : Java.Lang.Object
	{
		public string VersionName { get; set; }
		public string PackageName { get; set; }
	}

	public class PackageManager : Java.Lang.Object
	{
		public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags) => throw new NameNotFoundException ();
		public virtual Intent GetLaunchIntentForPackage (string packageName) => null;

		public class NameNotFoundException : Android.Util.AndroidException
		{
			public NameNotFoundException () { }
			public NameNotFoundException (string name) : base (name) { }
		}
	}
}

namespace Android.Util
{
	public class AndroidException : Java.Lang.Exception
	{
		public AndroidException () { }
		public AndroidException (string message) : base (message) { }
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 1;
		public float ScaledDensity { get; set; } = 1;
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public int DensityDpi { get; set; } = 160;
	}

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public class TypedValue : Java.Lang.Object
	{
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
			=> unit == ComplexUnitType.Dip ? value * (metrics?.Density ?? 1) : value;
	}

	public static class Log
	{
		public static int Info (string tag, string msg) { global::System.Diagnostics.Debug.WriteLine ($"I/{tag}: {msg}"); return 0; }
		public static int Warn (string tag, string msg) { global::System.Diagnostics.Debug.WriteLine ($"W/{tag}: {msg}"); return 0; }
		public static int Error (string tag, string msg) { global::System.Diagnostics.Debug.WriteLine ($"E/{tag}: {msg}"); return 0; }
		public static int Debug (string tag, string msg) { global::System.Diagnostics.Debug.WriteLine ($"D/{tag}: {msg}"); return 0; }
		public static int Verbose (string tag, string msg) { global::System.Diagnostics.Debug.WriteLine ($"V/{tag}: {msg}"); return 0; }
	}
}

namespace Android.OS
{
	public interface IBinder : IJavaObject { }
	public interface IParcelable : IJavaObject { }

	public class Binder : Java.Lang.Object, IBinder { }

	public sealed class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new ();
		public Bundle () { }
		public void PutString (string key, string value) => values [key] = value;
		public string GetString (string key) => values.TryGetValue (key, out var v) ? v as string : null;
		public bool ContainsKey (string key) => values.ContainsKey (key);
		public ICollection<string> KeySet () => values.Keys;
	}

	public class Handler : Java.Lang.Object
	{
		public Handler () { }
		public Handler (Looper looper) { }
		public virtual bool Post (Action action) { action?.Invoke (); return true; }
		public virtual bool PostDelayed (Action action, long delayMillis) { action?.Invoke (); return true; }
	}

	public sealed class Looper : Java.Lang.Object
	{
		public static Looper MainLooper => new Looper ();
		public static Looper MyLooper () => new Looper ();
	}

	public enum BuildVersionCodes
	{
		Base = 1, Kitkat = 19, Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33, UpsideDownCake = 34
	}

	public static class Build
	{
		public static string Manufacturer => "stand-in";
		public static string Model => "stand-in";
		public static class VERSION
		{
			// The stand-in device reports the newest API level the code checks for.
			public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;
			public static string Release => "14";
		}
	}
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object
	{
		protected Uri () { }
		protected Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public static Uri Parse (string uriString) => uriString == null ? null : new StringUri (uriString);
		public virtual string Scheme => null;
		public virtual string Host => null;
		public virtual string Path => null;
		public virtual string Query => null;
		public virtual string GetQueryParameter (string key) => null;

		sealed class StringUri : Uri
		{
			readonly System.Uri uri;
			readonly string text;
			public StringUri (string text)
			{
				this.text = text;
				System.Uri.TryCreate (text, UriKind.RelativeOrAbsolute, out uri);
			}
			public override string Scheme => uri != null && uri.IsAbsoluteUri ? uri.Scheme : null;
			public override string Host => uri != null && uri.IsAbsoluteUri ? uri.Host : null;
			public override string Path => uri != null && uri.IsAbsoluteUri ? uri.AbsolutePath : text;
			public override string Query => uri != null && uri.IsAbsoluteUri ? uri.Query.TrimStart ('?') : null;
			public override string GetQueryParameter (string key)
			{
				var q = Query;
				if (string.IsNullOrEmpty (q))
					return null;
				foreach (var part in q.Split ('&')) {
					var kv = part.Split ('=', 2);
					if (System.Uri.UnescapeDataString (kv [0]) == key)
						return kv.Length > 1 ? System.Uri.UnescapeDataString (kv [1]) : "";
				}
				return null;
			}
			public override string ToString () => text;
		}
	}
}

namespace Android.App
{
	using Android.Content;
	using Android.OS;

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : ContextWrapper
	{
		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual Intent Intent { get; set; }
		public virtual Android.Views.Window Window => new Android.Views.Window ();
		public virtual Android.Views.View CurrentFocus => null;
		public virtual Android.Views.LayoutInflater LayoutInflater => new Android.Views.LayoutInflater ();
		public virtual Android.Views.View FindViewById (int id) => null;
		public virtual T FindViewById<T> (int id) where T : Android.Views.View => null;
		public virtual void SetContentView (int layoutResID) { }
		public virtual void Finish () { }
		public virtual void RunOnUiThread (Action action) => action?.Invoke ();
		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnRestart () { }
		protected virtual void OnStart () { }
		protected virtual void OnDestroy () { }
		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Android.Content.PM.Permission [] grantResults) { }
		public virtual void OnBackPressed () { }
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper
	{
		public Application () { }
		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		// The stand-in device's application context.
		public static Context Context { get; set; } = new Application ();
		public virtual void OnCreate () { }
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : ContextWrapper
	{
		protected Service () { }
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract IBinder OnBind (Intent intent);
		public virtual void OnCreate () { }
		public virtual void OnDestroy () { }
	}
}

namespace Android.Locations
{
	public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : Java.Lang.Object
	{
		public Location (string provider) { Provider = provider; }
		protected Location (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual string Provider { get; }
		public virtual double Latitude { get; set; }
		public virtual double Longitude { get; set; }
	}

	[Register ("android/location/LocationListener", "", "Android.Locations.ILocationListenerInvoker")]
	public interface ILocationListener : IJavaObject
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, [GeneratedEnum] Availability status, Android.OS.Bundle extras);
	}
}

namespace Android.Database
{
	public interface ICursor : IJavaObject { }
}

namespace Android.Provider
{
	public static class CallLog { }
}

namespace Android.Text
{
	public static class TextUtils
	{
		public static bool IsEmpty (string str) => string.IsNullOrEmpty (str);
	}
}

namespace Android.Text.Style
{
	public abstract class CharacterStyle : Java.Lang.Object { }
}

namespace Android.Media
{
	public class RingtoneManager : Java.Lang.Object { }
}

namespace Java.Security
{
	public abstract class MessageDigest : Java.Lang.Object { }
}

namespace Java.Text
{
	public abstract class Format : Java.Lang.Object { }
}
namespace _Microsoft.Android.Resource.Designer
{
	public abstract class ResourceConstant { }
}

namespace Org.Json
{
	// Holds its values in managed code (no Java VM): enough for code that builds and reads JSON.
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new ();
		public JSONObject () { }
		public JSONObject (string json)
		{
			if (string.IsNullOrWhiteSpace (json))
				throw new JSONException ("empty");
			using var doc = System.Text.Json.JsonDocument.Parse (json);
			if (doc.RootElement.ValueKind != System.Text.Json.JsonValueKind.Object)
				throw new JSONException ("not an object");
			foreach (var p in doc.RootElement.EnumerateObject ())
				values [p.Name] = FromElement (p.Value);
		}
		public JSONObject (IDictionary<string, object> map) { foreach (var kv in map) values [kv.Key] = kv.Value; }
		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal static object FromElement (System.Text.Json.JsonElement e) => e.ValueKind switch {
			System.Text.Json.JsonValueKind.Object => new JSONObject (e.GetRawText ()),
			System.Text.Json.JsonValueKind.Array => new JSONArray (e.GetRawText ()),
			System.Text.Json.JsonValueKind.String => e.GetString (),
			System.Text.Json.JsonValueKind.True => true,
			System.Text.Json.JsonValueKind.False => false,
			System.Text.Json.JsonValueKind.Number => e.TryGetInt64 (out var l) ? l : e.GetDouble (),
			_ => null,
		};

		public virtual int Length () => values.Count;
		public virtual bool Has (string name) => values.ContainsKey (name);
		public virtual bool IsNull (string name) => !values.TryGetValue (name, out var v) || v == null;
		public virtual Java.Lang.Object Get (string name) => values.TryGetValue (name, out var v) ? Wrap (v) : throw new JSONException ("No value for " + name);
		public virtual Java.Lang.Object Opt (string name) => values.TryGetValue (name, out var v) ? Wrap (v) : null;
		public virtual string GetString (string name) => values.TryGetValue (name, out var v) && v != null ? Convert.ToString (v is bool b ? (b ? "true" : "false") : v, System.Globalization.CultureInfo.InvariantCulture) : throw new JSONException ("No value for " + name);
		public virtual string OptString (string name) => values.TryGetValue (name, out var v) && v != null ? GetString (name) : "";
		public virtual string OptString (string name, string fallback) => values.TryGetValue (name, out var v) && v != null ? GetString (name) : fallback;
		public virtual bool GetBoolean (string name) => values.TryGetValue (name, out var v) ? v is bool b ? b : v is string s && bool.TryParse (s, out var p) ? p : throw new JSONException (name + " is not a boolean") : throw new JSONException ("No value for " + name);
		public virtual bool OptBoolean (string name) => values.TryGetValue (name, out var v) && v is bool b && b;
		public virtual int GetInt (string name) => values.TryGetValue (name, out var v) ? Convert.ToInt32 (v, System.Globalization.CultureInfo.InvariantCulture) : throw new JSONException ("No value for " + name);
		public virtual long GetLong (string name) => values.TryGetValue (name, out var v) ? Convert.ToInt64 (v, System.Globalization.CultureInfo.InvariantCulture) : throw new JSONException ("No value for " + name);
		public virtual double GetDouble (string name) => values.TryGetValue (name, out var v) ? Convert.ToDouble (v, System.Globalization.CultureInfo.InvariantCulture) : throw new JSONException ("No value for " + name);
		public virtual JSONObject GetJSONObject (string name) => values.TryGetValue (name, out var v) && v is JSONObject o ? o : throw new JSONException ("No object for " + name);
		public virtual JSONObject OptJSONObject (string name) => values.TryGetValue (name, out var v) ? v as JSONObject : null;
		public virtual JSONArray GetJSONArray (string name) => values.TryGetValue (name, out var v) && v is JSONArray a ? a : throw new JSONException ("No array for " + name);
		public virtual JSONArray OptJSONArray (string name) => values.TryGetValue (name, out var v) ? v as JSONArray : null;
		public virtual JSONObject Put (string name, string value) { values [name] = value; return this; }
		public virtual JSONObject Put (string name, bool value) { values [name] = value; return this; }
		public virtual JSONObject Put (string name, int value) { values [name] = (long) value; return this; }
		public virtual JSONObject Put (string name, long value) { values [name] = value; return this; }
		public virtual JSONObject Put (string name, double value) { values [name] = value; return this; }
		public virtual JSONObject Put (string name, Java.Lang.Object value) { values [name] = value is Java.Lang.String s ? s.ToString () : value; return this; }
		public virtual Java.Lang.Object Remove (string name) { values.Remove (name, out var v); return Wrap (v); }
		public virtual IEnumerable<string> Keys () => values.Keys;

		static Java.Lang.Object Wrap (object v) => v switch {
			null => null,
			Java.Lang.Object o => o,
			string s => new Java.Lang.String (s),
			bool b => new Java.Lang.Boolean (b),
			long l => new Java.Lang.Long (l),
			double d => new Java.Lang.Double (d),
			_ => new Java.Lang.String (v.ToString ()),
		};

		internal static string Quote (object v) => v switch {
			null => "null",
			string s => System.Text.Json.JsonSerializer.Serialize (s),
			bool b => b ? "true" : "false",
			IFormattable f => f.ToString (null, System.Globalization.CultureInfo.InvariantCulture),
			Java.Lang.String js => System.Text.Json.JsonSerializer.Serialize (js.ToString ()),
			_ => v.ToString (),
		};

		public override string ToString ()
		{
			var parts = new List<string> ();
			foreach (var kv in values)
				parts.Add (System.Text.Json.JsonSerializer.Serialize (kv.Key) + ":" + Quote (kv.Value));
			return "{" + string.Join (",", parts) + "}";
		}
	}

	[Register ("org/json/JSONArray", DoNotGenerateAcw = true)]
	public class JSONArray : Java.Lang.Object
	{
		readonly List<object> values = new ();
		public JSONArray () { }
		public JSONArray (string json)
		{
			using var doc = System.Text.Json.JsonDocument.Parse (json);
			if (doc.RootElement.ValueKind != System.Text.Json.JsonValueKind.Array)
				throw new JSONException ("not an array");
			foreach (var e in doc.RootElement.EnumerateArray ())
				values.Add (JSONObject.FromElement (e));
		}
		protected JSONArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual int Length () => values.Count;
		public virtual JSONObject GetJSONObject (int index) => values [index] as JSONObject ?? throw new JSONException ("not an object");
		public virtual string GetString (int index) => Convert.ToString (values [index], System.Globalization.CultureInfo.InvariantCulture);
		public virtual JSONArray Put (Java.Lang.Object value) { values.Add (value is Java.Lang.String s ? s.ToString () : value); return this; }
		public virtual JSONArray Put (string value) { values.Add (value); return this; }
		public override string ToString ()
		{
			var parts = new List<string> ();
			foreach (var v in values)
				parts.Add (JSONObject.Quote (v));
			return "[" + string.Join (",", parts) + "]";
		}
	}

	public class JSONException : Java.Lang.Exception
	{
		public JSONException (string message) : base (message) { }
	}
}
