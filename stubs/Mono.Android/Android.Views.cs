// Stand-in for Mono.Android's Android.Views, .Widget, .Webkit and .Graphics: the members the
// project's code calls. Nothing is drawn; views only hold what is set on them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Context Context { get; }
		public virtual int Id { get; set; }
		public virtual IViewParent Parent { get; internal set; }
		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
		public virtual Android.Graphics.Drawables.Drawable Background { get; set; }
		public virtual Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
		public virtual ViewStates Visibility { get; set; }
		public virtual bool Focusable { get; set; }
		public virtual bool FocusableInTouchMode { get; set; }
		public virtual bool Clickable { get; set; }
		public virtual int PaddingTop => 0;
		public virtual int PaddingRight => 0;
		public virtual int PaddingBottom => 0;
		public virtual int PaddingLeft => 0;
		public virtual int Height => 0;
		public virtual int Width => 0;
		public virtual Android.OS.IBinder WindowToken => null;
		public virtual View RootView => this;
		public virtual TouchDelegate TouchDelegate { get; set; }
		public virtual void SetBackgroundColor (Android.Graphics.Color color) { }
		public virtual void SetBackgroundResource (int resid) { }
		public virtual void SetBackground (Android.Graphics.Drawables.Drawable background) { Background = background; }
		public virtual void SetPadding (int left, int top, int right, int bottom) { }
		public virtual void SetMinimumHeight (int minHeight) { }
		public virtual void SetMinimumWidth (int minWidth) { }
		public virtual bool Post (Action action) { action?.Invoke (); return true; }
		public virtual bool PostDelayed (Action action, long delayMillis) { action?.Invoke (); return true; }
		public virtual void ClearFocus () { }
		public virtual bool RequestFocus () => true;
		public virtual View FindViewById (int id) => null;
		public virtual T FindViewById<T> (int id) where T : View => null;
		public virtual void Invalidate () { }
		public virtual void RequestLayout () { }
		public event EventHandler Click;
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public virtual bool PerformClick () { Click?.Invoke (this, EventArgs.Empty); return true; }

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; }
			public bool HasFocus { get; }
		}
	}

	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public interface IViewParent : IJavaObject { }

	public class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new ();
		public ViewGroup (Context context) : base (context) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual int ChildCount => children.Count;
		public virtual View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;
		public virtual void AddView (View child) { children.Add (child); child.Parent = this; }
		public virtual void AddView (View child, int index) { children.Insert (Math.Min (Math.Max (index, 0), children.Count), child); child.Parent = this; }
		public virtual void AddView (View child, LayoutParams @params) { child.LayoutParameters = @params; AddView (child); }
		public virtual void AddView (View child, int index, LayoutParams @params) { child.LayoutParameters = @params; AddView (child, index); }
		public virtual void AddView (View child, int width, int height) => AddView (child);
		public virtual void RemoveView (View view) { if (children.Remove (view)) view.Parent = null; }
		public virtual void RemoveAllViews () { foreach (var c in children) c.Parent = null; children.Clear (); }

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public int BottomMargin { get; set; }
			public int TopMargin { get; set; }
			public int LeftMargin { get; set; }
			public int RightMargin { get; set; }
		}
	}

	[Flags]
	public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613, FillHorizontal = 7, FillVertical = 112 }

	public class LayoutInflater : Java.Lang.Object
	{
		public static LayoutInflater From (Context context) => new LayoutInflater ();
		public virtual View Inflate (int resource, ViewGroup root) => null;
		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot) => null;
	}

	[Flags]
	public enum WindowManagerFlags { DrawsSystemBarBackgrounds = -2147483648, TranslucentStatus = 67108864, Fullscreen = 1024, LayoutNoLimits = 512, KeepScreenOn = 128 }

	[Flags]
	public enum SoftInput { AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48, AdjustUnspecified = 0, StateHidden = 2 }

	public class Window : Java.Lang.Object
	{
		public virtual View DecorView => null;
		public virtual void AddFlags (WindowManagerFlags flags) { }
		public virtual void ClearFlags (WindowManagerFlags flags) { }
		public virtual void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask) { }
		public virtual void SetStatusBarColor (Android.Graphics.Color color) { }
		public virtual void SetSoftInputMode (SoftInput mode) { }
		public virtual void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable drawable) { }
	}

	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4 }

	[Flags]
	public enum MetaKeyStates { None = 0 }

	public sealed class MotionEvent : Java.Lang.Object
	{
		public MotionEventActions Action { get; private set; }
		public float RawX { get; private set; }
		public float RawY { get; private set; }
		public float GetX () => RawX;
		public float GetY () => RawY;
		public void Recycle () { }
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
			=> new MotionEvent { Action = action, RawX = x, RawY = y };
	}

	public class TouchDelegate : Java.Lang.Object
	{
		public TouchDelegate (Android.Graphics.Rect bounds, View delegateView) { }
		public virtual bool OnTouchEvent (MotionEvent e) => false;
	}

	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
		Java.Lang.ICharSequence TitleFormatted { get; }
	}

	public interface IMenu : IJavaObject
	{
		int Size ();
		IMenuItem GetItem (int index);
	}
}

namespace Android.Views.InputMethods
{
	public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

	public sealed class InputMethodManager : Java.Lang.Object
	{
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) => false;
	}
}

namespace Android.Widget
{
	using Android.Views;

	public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

	public class TextView : View
	{
		public TextView (Context context) : base (context) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual string Text { get; set; }
		public virtual GravityFlags Gravity { get; set; }
		public virtual void SetText (string text, BufferType type) { Text = text; }
		public virtual void SetSingleLine (bool singleLine) { }
		public virtual void SetHeight (int pixels) { }
		public virtual void SetMaxLines (int maxLines) { }
		public virtual void SetTextColor (Android.Graphics.Color color) { }
		public virtual void SetTextSize (Android.Util.ComplexUnitType unit, float size) { }
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { }
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, GravityFlags gravity) : base (width, height) { Gravity = gravity; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public enum LayoutRules { Above = 2, Below = 3, AlignParentBottom = 12, AlignParentTop = 10, CenterInParent = 13 }

	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public virtual void AddRule (LayoutRules verb, int subject) { }
			public virtual void AddRule (LayoutRules verb) { }
		}
	}

	public enum ToastLength { Short = 0, Long = 1 }

	public class Toast : Java.Lang.Object
	{
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast ();
		public virtual void Show () { }
	}
}

namespace Android.Webkit
{
	using Android.Views;

	public interface IValueCallback : IJavaObject
	{
		void OnReceiveValue (Java.Lang.Object value);
	}

	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
		bool IsForMainFrame { get; }
		IDictionary<string, string> RequestHeaders { get; }
	}

	[AttributeUsage (AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute { }

	public class WebSettings : Java.Lang.Object
	{
		public virtual bool JavaScriptEnabled { get; set; }
		public virtual bool DomStorageEnabled { get; set; }
		public virtual int TextZoom { get; set; } = 100;
		public virtual bool AllowUniversalAccessFromFileURLs { get; set; }
		public virtual bool AllowFileAccessFromFileURLs { get; set; }
		public virtual bool AllowFileAccess { get; set; }
		public virtual bool LoadWithOverviewMode { get; set; }
		public virtual bool UseWideViewPort { get; set; }
		public virtual bool JavaScriptCanOpenWindowsAutomatically { get; set; }
		public virtual bool BuiltInZoomControls { get; set; }
		public virtual bool DisplayZoomControls { get; set; }
		public virtual string UserAgentString { get; set; }
	}

	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public class WebView : ViewGroup
	{
		readonly Dictionary<string, Java.Lang.Object> jsInterfaces = new ();
		public WebView (Context context) : base (context) { }
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual WebSettings Settings { get; } = new WebSettings ();
		public virtual string Url { get; private set; }
		public virtual int ContentHeight => 0;
		public virtual bool VerticalScrollBarEnabled { get; set; }
		public virtual bool HorizontalScrollBarEnabled { get; set; }
		public WebViewClient WebViewClient { get; private set; }
		public WebChromeClient WebChromeClient { get; private set; }
		public virtual void SetWebViewClient (WebViewClient client) { WebViewClient = client; }
		public virtual void SetWebChromeClient (WebChromeClient client) { WebChromeClient = client; }
		public virtual void AddJavascriptInterface (Java.Lang.Object @object, string name) { jsInterfaces [name] = @object; }
		public virtual void RemoveJavascriptInterface (string name) { jsInterfaces.Remove (name); }
		public virtual void LoadUrl (string url) { Url = url; }
		public virtual void LoadUrl (string url, IDictionary<string, string> additionalHttpHeaders) { Url = url; }
		public virtual void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) { Url = baseUrl; }
		public virtual void EvaluateJavascript (string script, IValueCallback resultCallback) { }
		public virtual void ClearCache (bool includeDiskFiles) { }
		public virtual void ClearHistory () { }
		public virtual void OnPause () { }
		public virtual void OnResume () { }
		public virtual bool CanGoBack () => false;
		public virtual void GoBack () { }
		public virtual void Reload () { }
		public virtual void StopLoading () { }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public WebViewClient () { }
		protected WebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void OnPageStarted (WebView view, string url, Android.Graphics.Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) => false;
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) => false;
	}

	public class WebChromeClient : Java.Lang.Object
	{
		public WebChromeClient () { }
		protected WebChromeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void OnProgressChanged (WebView view, int newProgress) { }
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		public Color (int argb) { ToArgb = argb; }
		public Color (byte r, byte g, byte b, byte a = 255) { ToArgb = (a << 24) | (r << 16) | (g << 8) | b; }
		public int ToArgb { get; }
		public byte A => (byte) ((ToArgb >> 24) & 0xff);
		public byte R => (byte) ((ToArgb >> 16) & 0xff);
		public byte G => (byte) ((ToArgb >> 8) & 0xff);
		public byte B => (byte) (ToArgb & 0xff);
		public static Color Transparent => new Color (0);
		public static Color White => new Color (unchecked ((int) 0xffffffff));
		public static Color Black => new Color (unchecked ((int) 0xff000000));
		public static Color Red => new Color (unchecked ((int) 0xffff0000));
		public static Color Argb (int alpha, int red, int green, int blue) => new Color ((byte) red, (byte) green, (byte) blue, (byte) alpha);
		public static Color Rgb (int red, int green, int blue) => new Color ((byte) red, (byte) green, (byte) blue);
		public static Color ParseColor (string colorString) => new Color (unchecked ((int) Convert.ToUInt32 (colorString.TrimStart ('#').PadLeft (8, 'F'), 16)));
		public static implicit operator int (Color color) => color.ToArgb;
	}

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class Rect : Java.Lang.Object
	{
		public Rect () { }
		public Rect (int left, int top, int right, int bottom) { }
	}

	public class RectF : Java.Lang.Object
	{
		public RectF () { }
		public RectF (float left, float top, float right, float bottom) { }
	}

	public class Path : Java.Lang.Object
	{
		public enum Direction { Cw = 0, Ccw = 1 }
		public virtual void Reset () { }
		public virtual void AddRoundRect (RectF rect, float rx, float ry, Direction dir) { }
		public virtual void AddRoundRect (RectF rect, float [] radii, Direction dir) { }
		public virtual void Close () { }
	}

	public class Canvas : Java.Lang.Object
	{
		public virtual int Save () => 0;
		public virtual bool ClipPath (Path path) => true;
		public virtual void Restore () { }
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		protected Drawable () { }
		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Android.Graphics.Color color) { Color = color; }
		public Android.Graphics.Color Color { get; set; }
	}

	public enum ShapeType { Rectangle = 0, Oval = 1, Line = 2, Ring = 3 }

	public class GradientDrawable : Drawable
	{
		public virtual void SetShape (ShapeType shape) { }
		public virtual void SetStroke (int width, Android.Graphics.Color color) { }
		public virtual void SetCornerRadius (float radius) { }
		public virtual void SetColor (Android.Graphics.Color argb) { }
		public virtual void SetColor (int argb) { }
	}
}
