// Stand-in for the analytics plugin's shared core: the service every platform implements
// (Sdk.Alsato.IO's LorbeVex.AlsatoAndroidService) and the effect base whose Control/Container are the
// Android views (Sdk.Alsato.IO's AlsatoPlatformEffectAndroid). Written from those two callers.
using System.Collections.Generic;
using Microsoft.Maui.Controls;

namespace EltaRia
{
	public interface IAlsatoService
	{
		void DismissVisibleGuides ();
		void EndSession ();
		string GetAccountId ();
		string GetDeviceId ();
		string GetVisitorId ();
		void PauseGuides (bool dismissGuides);
		void ResumeGuides ();
		void SetAccountData (Dictionary<string, object> accountData);
		void Setup (string appKey);
		void Setup (string appKey, Dictionary<string, object> options = null);
		void SetVisitorData (Dictionary<string, object> visitorData);
		void StartSession (string visitorId, string accountId, Dictionary<string, object> visitorData, Dictionary<string, object> accountData);
		void Track (string eventName, Dictionary<string, object> trackData);
		void SetDebugMode (bool isDebugEnabled);
		void ScreenContentChanged ();
	}

	// MAUI attaches it to a view's Effects; on Android Control/Container are the native views.
	public abstract class AlsatoPlatformEffect : PlatformEffect<Android.Views.View, Android.Views.View>
	{
	}
}
