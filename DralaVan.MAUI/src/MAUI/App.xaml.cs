/*
 * Sets up the application at startup. It resolves settings, utility, configuration and network
 * services from a static service provider. It then starts App Center crash and analytics
 * reporting, fixes the culture and theme, and shows a new AppShell, which a RefreshAppMessage
 * replaces with a fresh one. On start it clears the navigation stack, goes to the Login route and
 * sets up Pendo with the key for the platform. Sleep and resume turn connectivity-change
 * notifications off and back on. One local database is shared across the app through a lazily
 * created static property.
 */
using System;
using System.IO;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Config;
using DralaVan.Shared.Data;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Utilities;
using LorbeVexPlugin;
using Microsoft.Extensions.DependencyInjection;
using System.Globalization;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.ApplicationModel;
using CommunityToolkit.Mvvm.Messaging;
using NewRelic.MAUI.Plugin;
using System.Linq;

namespace DralaVan.MAUI;

public partial class App : global::Microsoft.Maui.Controls.Application
{
    private static LocalDb database;
    private readonly IAppSettings _appSettings;
    private readonly IAppUtil _appUtil;
    private readonly IAppConfiguration _appConfig;
    private readonly INetworkHelper _networkHelper;

    /// <summary>
    /// Created on first access at DralaVan.db3 in the local application data folder, and the same
    /// instance is returned afterwards.
    /// </summary>
    public static LocalDb Database
    {
        get
        {
            if (database == null)
            {
                database = new LocalDb(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DralaVan.db3"));
            }
            return database;
        }
    }

    public App()
    {
        InitializeComponent();
        // GetService returns null for an unregistered service, and the lines below use these
        // fields without checks, so all four must be registered.
        _appSettings = ResolveServiceHelper.Services.GetService<IAppSettings>();
        _appUtil = ResolveServiceHelper.Services.GetService<IAppUtil>();
        _appConfig = ResolveServiceHelper.Services.GetService<IAppConfiguration>();
        _networkHelper = ResolveServiceHelper.Services.GetService<INetworkHelper>();

        // App Center reads per-platform keys from a single semicolon-separated string.
        AppCenter.Start($"android={_appConfig.AppKey_Android};" + $"ios={_appConfig.AppKey_iOS};", typeof(Analytics), typeof(Crashes));

        // The stored language name sets both UI text and formatting culture, and an unknown name
        // makes CultureInfo throw. If the language was not changed, defaults are set only when
        // none exist yet, so an earlier choice survives.
        if (_appSettings.AppLanguageChanged)
        {
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(_appSettings.AppLanguage);
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(_appSettings.AppLanguage);
        }
        else if (CultureInfo.DefaultThreadCurrentUICulture == null)
        {
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture;
        }

        Current.UserAppTheme = AppTheme.Light;
        
        MainPage = new AppShell();
        
       
        CrossNewRelic.Current.TrackShellNavigatedEvents();

        // WeakReferenceMessenger throws if the same recipient registers twice for one message
        // type, hence the check.
        if (!WeakReferenceMessenger.Default.IsRegistered<RefreshAppMessage>(this))
        {
            WeakReferenceMessenger.Default.Register<RefreshAppMessage>(this, (sender, args) =>
            {
                try
                {
                    // Replacing MainPage rebuilds the whole UI and drops the current navigation
                    // state, and a failure is only logged.
                    MainPage = new AppShell();
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            });
        }
    }

    /// <summary>
    /// Because this is async void, exceptions thrown after the await can only be handled by the try
    /// block here.
    /// </summary>
    protected override async void OnStart()
    {
        base.OnStart();        

        try
        {
            var stack = Shell.Current.Navigation.NavigationStack.ToArray();

            // Removes pages from the top down and stops before index 0, which is the root. For a
            // stack of four, indexes 3, 2 and 1 are removed.
            for (var i = stack.Length - 1; i > 0; i--)
            {
                Shell.Current.Navigation.RemovePage(stack[i]);
            }

            // The leading "//" makes this an absolute route, replacing the shell's current
            // location.
            await Shell.Current.GoToAsync("//Login");

            // The factory can return null, in which case Pendo is not set up.
            var pendoService = PendoServiceFactory.CreatePendoService();

            if (pendoService != null)
            {
                pendoService.Setup(DeviceInfo.Platform == DevicePlatform.Android ? _appConfig.PendoKey_Android : _appConfig.PendoKey_iOS);
            }
        }
        catch (NullReferenceException ex)
        {
            Console.WriteLine("Exception: " + ex.Message);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }

    protected override void OnSleep()
    {
        base.OnSleep();
        // Paired with OnResume so the app gets no connectivity events while it is in the
        // background.
        _networkHelper.UnsubscribeConnectivityChanged();
    }

    protected override void OnResume()
    {
        base.OnResume();
        _networkHelper.SubscribeConnectivityChanged();
    }
}
