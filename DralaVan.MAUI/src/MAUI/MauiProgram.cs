#if ANDROID
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
#endif
using CommunityToolkit.Maui;
using FFImageLoading.Maui;
using Microsoft.Extensions.DependencyInjection;
#if ANDROID
using Microsoft.Maui.Controls.Compatibility.Hosting;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
#endif
using Microsoft.Maui.LifecycleEvents;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Platform;
using NewRelic.MAUI.Plugin;
#if ANDROID
using DralaVan.Droid;
using DralaVan.Droid.ButtonComponent.Droid;
using DralaVan.Droid.Handlers;
using DralaVan.Droid.Implementations;
using DralaVan.Droid.Renderers;
using DralaVan.MAUI.Implementations;
using DralaVan.MAUI.Platforms.Android.Renderers;
using DralaVan.MAUI.Platforms.Android.Utilities;
using DralaVan.MAUI.Renderers;
#endif
using DralaVan.MAUI.Utilities;
using DralaVan.Modules.AutoRun.Helpers;
using DralaVan.Modules.CompanyDirectory.Services;
#if ANDROID
using DralaVan.Modules.ConversationalAssistant.Handlers;
#endif
using DralaVan.Modules.MyProfile.Services;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Manager;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Utilities.Implementations;
using DralaVan.Shared.Views;
using DralaVan.Modules.Reviews.Services;
using DralaVan.Shared.PlatformInterfaces.Services;
using DralaVan.MAUI.Services;

namespace DralaVan.MAUI
{
    public static class MauiProgram
    {
        internal static bool SetupNewRelic()
        {
            // The result is discarded; the call only resolves the IAppUtil singleton before the
            // agent starts.
            ResolveServiceHelper.Services.GetService<IAppUtil>();
            var config = ResolveServiceHelper.Services.GetService<IAppConfiguration>();
            // The positional flags follow the AgentStartConfiguration constructor order, so
            // reordering them changes which feature each value toggles.
            var configuration = new AgentStartConfiguration(
                true,
                true,
                LogLevel.INFO,
                "DEFAULT",
                "DEFAULT",
                true,
                true,
                true,
                false,
                false,
                false,
                true,
                false,
                true
            );
            // Registered before Start so crashes during agent start-up are also captured.
            CrossNewRelic.Current.HandleUncaughtException(true);
            CrossNewRelic.Current.Start(config.NewRelicKey_Android, configuration);

            return true;
        }

        internal static bool SendMetrics(string eventName)
        {
            ResolveServiceHelper.Services.GetService<IAppUtil>().InvokeSessionTimer(eventName);
            return true;
        }

        internal static bool RevokeSessionTimer(string eventName)
        {
            ResolveServiceHelper.Services.GetService<IAppUtil>().RevokeSessionTimer(eventName);
            return true;
        }

        public static MauiApp CreateMauiApp()
        {
            // App Center is initialised before the builder so it is active while handlers and
            // services are registered.
            AppCenterHelper.InitAppCenter();

            var builder = MauiApp.CreateBuilder();
            builder.UseMauiApp<App>()
#if ANDROID
                .ConfigureMauiHandlers(handler =>
                {
                    handler.AddHandler(typeof(ContentPage), typeof(DralaVan.MAUI.Handlers.CustomContentPageHandler));
                    handler.AddCompatibilityRenderer(typeof(CustomWebView), typeof(CustomWebViewRenderer));
                    handler.AddCompatibilityRenderer(typeof(MinimalWebView), typeof(MinimalWebViewRenderer));
                    handler.AddHandler(typeof(NORNENIAWebView), typeof(NORNENIAWebViewHandler));
                    handler.AddCompatibilityRenderer(typeof(LoginEntry), typeof(LoginEntryRenderer));
                    handler.AddCompatibilityRenderer(typeof(AutoHeightWebView), typeof(AutoHeightWebViewRenderer));
                    // Shell is registered to TabbarBadgeRenderer twice in this block; the generic
                    // call below registers the same pair again.
                    handler.AddHandler(typeof(Shell), typeof(TabbarBadgeRenderer));
                    handler.AddHandler(typeof(DralaVan.Droid.Implementations.WebViewHandler), typeof(DralaVan.Shared.PlatformInterfaces.IWebView));
                    handler.AddHandler(typeof(IAlert), typeof(AndroidAlert));
                    handler.AddHandler(typeof(WebView), typeof(FixedFontScaleWebViewHandler));

                    // This mapping shares the "CustomEditor" key with the one appended after
                    // ConfigureMauiBuilder; both only clear the editor background.
                    EditorHandler.Mapper.AppendToMapping("CustomEditor", (handler, view) =>
                    {
                        handler.PlatformView.SetBackgroundColor(Android.Graphics.Color.Transparent);
                    });

                    handler.AddHandler<ContentSizedWebView, ContentSizedWebViewHandler>();
                    handler.AddHandler<Shell, TabbarBadgeRenderer>();
                })
#endif
                .ConfigureFonts(fonts =>
                {
                    fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                    fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                    fonts.AddFont("SF-Pro-Display-Semibold.otf", "SFProSemibold");
                    fonts.AddFont("SF-Pro-Text-Bold.otf", "SFProBold");
                    fonts.AddFont("SF-Pro-Text-Light.otf", "SFProLight");
                    fonts.AddFont("SF-Pro-Text-Regular.otf", "SFProRegular");
                    fonts.AddFont("SF-Pro-Text-RegularItalic.otf", "SFProRegularItalic");
                    fonts.AddFont("FontAwesome5Regular.otf", "FontAwesomeRegular");
                    fonts.AddFont("Inter-V.ttf", "Inter-V");
                    fonts.AddFont("Inter-SemiBold.otf", "Inter-SemiBold");
                    fonts.AddFont("Inter-Bold.otf", "Inter-Bold");
                    fonts.AddFont("Inter-Light.otf", "Inter-Light");
                    fonts.AddFont("Inter-Regular.otf", "Inter-Regular");
                    fonts.AddFont("Inter-ThinItalic.otf", "Inter-ThinItalic");
                })
                .ConfigureLifecycleEvents(events =>
                {
#if ANDROID
                    events.AddAndroid(android => // adds android-specific lifecycle actions
                    {
                        android.OnCreate((activity, savedInstanceState) =>
                        {
                            // Runs on every activity OnCreate, so the agent can be started more
                            // than once per process if the activity is recreated.
                            SetupNewRelic();
                        })
                        .OnResume(activity =>
                        {
                            // Resume starts the session timer; pause and stop both revoke it, so a
                            // pause followed by a stop revokes twice.
                            SendMetrics("OnResume");
                        })
                        .OnPause(activity =>
                        {
                            RevokeSessionTimer("OnPause");
                        })
                        .OnStop(activity =>
                        {
                            RevokeSessionTimer("OnStop");
                        });
                    });
#endif
                });
            builder.Services.AddSingleton<IAppConfiguration, AppConfiguration>();
            builder.Services.AddSingleton<IAppUtil, AppUtil>();
            builder.Services.AddSingleton<IPushNotificationsHelper, PushNotificationsHelper>();
            builder.Services.AddSingleton<IBreadcrumbsHelper, BreadcrumbsHelper>();
            builder.Services.AddSingleton<IFeatureFlagHelper, FeatureFlagHelper>();
            builder.Services.AddSingleton<IMerchantSettingsHelper, MerchantSettingsHelper>();
            builder.Services.AddSingleton<IClockHelper, ClockHelper>();
            builder.Services.AddSingleton<IUserLocationService, UserLocationService>();

            // Runs after the core singletons are registered, so anything it adds can resolve
            // IAppConfiguration and IAppUtil.
            builder.ConfigureMauiBuilder();
#if ANDROID
            // Clearing both the background and its tint removes the native underline; without the
            // tint the line still draws.
            Microsoft.Maui.Handlers.EntryHandler.Mapper.AppendToMapping("CustomEntry", (handler, view) =>
            {
                //removing underline
                handler.PlatformView.SetBackgroundColor(Android.Graphics.Color.Transparent);
                // Padding is in raw pixels, so the left inset varies with screen density.
                handler.PlatformView.SetPadding(25, 0, 0, 0);
                handler.PlatformView.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
            });

            EditorHandler.Mapper.AppendToMapping("CustomEditor", (h, v) =>
            {
                h.PlatformView.BackgroundTintList = ColorStateList.ValueOf(Microsoft.Maui.Graphics.Colors.Transparent.ToAndroid());
            });
#endif
            return builder.Build();
        }
    }
}
