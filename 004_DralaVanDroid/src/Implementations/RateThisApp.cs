using System;
using Android.Content;
using DralaVan.Shared.PlatformInterfaces;
using Xamarin.Essentials;

namespace DralaVan.Droid.Implementations
{
    public class RateThisApp : IRateThisApp
    {

        public void ShowRateThisApp()
        {
            var activity = Platform.CurrentActivity;
            // Opens the store page through the market scheme; with no app to handle it,
            // StartActivity throws.
            var uri = global::Android.Net.Uri.Parse("market://details?id=com.zallaria.perform");
            var intent = new Intent(Intent.ActionView);
            intent.SetData(uri);
            activity.StartActivity(intent);
        }
    }
}
