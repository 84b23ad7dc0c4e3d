using CommunityToolkit.Maui;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Newtonsoft.Json;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;

namespace DralaVan.MAUI.Utilities
{
    /// <summary>
    /// The one place that registers the program's services, view models and pages, loads the
    /// settings file into AppConfiguration, and hands the built service provider to
    /// ResolveServiceHelper.
    /// </summary>
    public static class MauiAppBuilderExtensions
    {
        /// <summary>The settings file shipped with the app (embedded in this assembly).</summary>
        public const string SettingsResource = "DralaVan.MAUI.appsettings.json";

        private const string PlatformInterfaces = "DralaVan.Shared.PlatformInterfaces";

        public static MauiAppBuilder ConfigureMauiBuilder(this MauiAppBuilder builder)
        {
            var services = builder.Services;

            services.AddSingleton<IAppConfiguration>(LoadAppConfiguration());

            // The device's services (MAUI Essentials), as the platform gives them.
            services.AddSingleton(_ => Connectivity.Current);
            services.AddSingleton(_ => AppInfo.Current);
            services.AddSingleton(_ => Browser.Default);
            services.AddSingleton(_ => Geolocation.Default);
            services.AddSingleton(_ => Share.Default);

            // Each app class X that implements an interface IX is that interface's one instance
            // (helpers, settings, logger...), unless registered above; every page and view
            // model is made fresh where it is asked for, so Shell builds route pages through DI.
            foreach (var type in AppTypes())
            {
                var named = type.GetInterfaces().FirstOrDefault(i => i.Name == "I" + type.Name && !i.IsGenericType);
                if (named != null)
                    services.TryAddSingleton(named, type);
                // The platform's implementations of the app's platform interfaces.
                foreach (var platform in type.GetInterfaces().Where(i => i.Namespace == PlatformInterfaces))
                    services.TryAddSingleton(platform, type);
                if (typeof(Page).IsAssignableFrom(type) || type.Name.EndsWith("ViewModel", StringComparison.Ordinal))
                    services.TryAddTransient(type);
            }

            // Expense: the popups its view models show through IPopupService.
            builder.UseMauiCommunityToolkit();
            services.AddTransientPopup<DralaVan.Modules.Expense.Views.NewReceipt, DralaVan.Modules.Expense.ViewModels.NewReceiptViewModel>();
            services.AddTransientPopup<DralaVan.Modules.Expense.Views.ExpenseItemModelPopup, DralaVan.Modules.Expense.ViewModels.ExpenseItemModelPopupViewModel>();

            services.AddSingleton<IMauiInitializeService, ResolveServiceInitializer>();
            return builder;
        }

        private static AppConfiguration LoadAppConfiguration()
        {
            var config = new AppConfiguration();
            using var stream = typeof(MauiAppBuilderExtensions).Assembly.GetManifestResourceStream(SettingsResource);
            if (stream != null)
            {
                using var reader = new StreamReader(stream);
                JsonConvert.PopulateObject(reader.ReadToEnd(), config);
            }
            return config;
        }

        /// <summary>The concrete classes of the app's own assemblies (DralaVan.*).</summary>
        private static IEnumerable<Type> AppTypes()
        {
            var app = typeof(MauiAppBuilderExtensions).Assembly;
            // The app's assemblies, and the platform's (the device head) when it is loaded.
            var assemblies = new[] { app }.Concat(app.GetReferencedAssemblies()
                .Where(a => a.Name.StartsWith("DralaVan", StringComparison.Ordinal))
                .Select(Assembly.Load))
                .Concat(AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name.StartsWith("DralaVan", StringComparison.Ordinal)));
            foreach (var assembly in assemblies.Distinct())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types.Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && !t.IsNested))
                    yield return type;
            }
        }

        /// <summary>Runs when the app is built: code that cannot take constructor injection reaches the provider through ResolveServiceHelper.</summary>
        private sealed class ResolveServiceInitializer : IMauiInitializeService
        {
            public void Initialize(IServiceProvider services) => ResolveServiceHelper.Initialize(services);
        }
    }
}
