// Stand-in for the analytics SDK's Android binding: only the members Sdk.Alsato.IO calls. No native SDK
// exists here, so every call does nothing and the ids read back null.
using System.Collections.Generic;

namespace Sdk.Alsato.IO
{
	public sealed class Alsato : Java.Lang.Object
	{
		public static string AccountId => null;
		public static string DeviceId => null;
		public static string VisitorId => null;

		public static void Setup (string appKey, AlsatoOptions options, Java.Lang.Object callbacks) { }
		public static void StartSession (string visitorId, string accountId, IDictionary<string, object> visitorData, IDictionary<string, object> accountData) { }
		public static void EndSession () { }
		public static void SetVisitorData (IDictionary<string, object> visitorData) { }
		public static void SetAccountData (IDictionary<string, object> accountData) { }
		public static void Track (string eventName, IDictionary<string, object> trackData) { }
		public static void DismissVisibleGuides () { }
		public static void PauseGuides (bool dismissGuides) { }
		public static void ResumeGuides () { }
		public static void SetDebugMode (bool isDebugEnabled) { }
		public static void ScreenContentChanged () { }

		public sealed class AlsatoOptions : Java.Lang.Object
		{
			AlsatoOptions () { }

			public sealed class Builder : Java.Lang.Object
			{
				public Builder DisableAnalytics (bool disable) => this;
				public Builder SetEnvironmentName (string environmentName) => this;
				public Builder SetExcludeHiddenElementsWhileScanning (bool exclude) => this;
				public Builder SetUseProvidedScreenId (bool useProvidedScreenId) => this;
				public AlsatoOptions Build () => new AlsatoOptions ();
			}
		}
	}
}

namespace Sdk.Alsato.IO.Sdk.Xamarin
{
	public class XamarinFlyoutPageListener : Java.Lang.Object
	{
		public virtual void OnDrawerOpen () { }
		public virtual void OnDrawerClosed () { }
	}

	public static class XamarinAddAlsatoTouchDelegate
	{
		public static void AddAlsatoDelegate (Android.Views.View view) { }
	}
}

namespace Sdk.Alsato.IO.Additions.internals.thirdPartyLibs
{
	using Microsoft.Maui.Controls;

	public static class Telerik
	{
		// No Telerik views are recognised by the stand-in.
		public static bool HasTelerik => false;
	}

	public class RadSideDrawerContent
	{
		public View MainContent { get; set; }
		public View DrawerContent { get; set; }
	}

	public static class RadSideDrawer
	{
		public static RadSideDrawerContent Content (View view) => null;
	}

	public static class RadSlideView
	{
		public static View Content (View view) => null;
	}
}
