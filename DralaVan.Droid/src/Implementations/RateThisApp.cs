using System;
using Android.Content;
using DralaVan.Shared.PlatformInterfaces;

namespace DralaVan.Droid.Implementations
{
    public class RateThisApp : IRateThisApp
    {

        public void ShowRateThisApp()
        {
            // Opens the store page through the market scheme; with no app to handle it,
            // StartActivity throws.
            var uri = global::Android.Net.Uri.Parse("market://details?id=com.zallaria.perform");
            var intent = new Intent(Intent.ActionView);
            intent.SetData(uri);
            // Started from the application context, so it needs a task of its own.
            intent.AddFlags(ActivityFlags.NewTask);
            global::Android.App.Application.Context.StartActivity(intent);
        }
    }
}
