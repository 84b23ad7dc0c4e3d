using CommunityToolkit.Maui;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using CommunityToolkit.Maui;
using FFImageLoading.Maui;
using Newtonsoft.Json;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using TimeOff = DralaVan.Modules.TimeOff;
using TimeOffModels = DralaVan.Shared.Models.TimeOff;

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

        public static MauiAppBuilder ConfigureMauiBuilder(this MauiAppBuilder builder)
        {
            var services = builder.Services;

            // The libraries MauiProgram brings in (their services, popups, image loading).
            builder.UseMauiCommunityToolkit();
            builder.UseFFImageLoading();

            services.AddSingleton<IAppConfiguration>(LoadAppConfiguration());

            // The device's services (MAUI Essentials), as the platform gives them.
            services.AddSingleton(_ => Connectivity.Current);
            services.AddSingleton(_ => AppInfo.Current);
            services.AddSingleton(_ => Browser.Default);
            services.AddSingleton(_ => Geolocation.Default);
            services.AddSingleton(_ => Share.Default);

            // Shared: the session start-up (not named after its interface) and the local database.
            services.TryAddSingleton<DralaVan.Shared.Utilities.IAppContext, DralaVan.Shared.Utilities.ApplicationContext>();
            services.TryAddSingleton(_ => App.Database);

            // An interface of the app that one app class implements is that class's one
            // instance (helpers, settings, logger, clients, and the platform's implementations of
            // the platform interfaces); where several implement it, the class named after it.
            // Every page and view model is made fresh where it is asked for, so Shell builds
            // route pages through DI. Registrations above come first.
            var types = AppTypes().ToList();
            var implementers = types
                .SelectMany(t => t.GetInterfaces().Where(IsAppInterface).Select(i => (service: i, type: t)))
                .GroupBy(x => x.service, x => x.type);
            foreach (var group in implementers)
            {
                var type = group.Count() == 1 ? group.First() : group.FirstOrDefault(t => group.Key.Name == "I" + t.Name);
                if (type != null)
                    services.TryAddSingleton(group.Key, type);
            }
            foreach (var type in types.Where(t => typeof(Page).IsAssignableFrom(t) || t.Name.EndsWith("ViewModel", StringComparison.Ordinal)))
                services.TryAddTransient(type);

            // Services the rules above do not cover (an interface several classes implement, a
            // service made by a factory): one block per module below.

            // Time off (DralaVan.Modules.TimeOff): its mappers.
            services.AddTransient<IMapper<TimeOff.Models.TimeOffRequestSummaryForManager, TimeOffModels.ManageTimeOffRequest>, TimeOff.Mapping.TimeOffRequestForManagerMapper>();
            services.AddTransient<IMapper<TimeOffModels.AccrualBalancesModel, TimeOffModels.TimeOffAccrualDetails>, TimeOff.Mapping.AccrualBalancesMapper>();
            services.AddTransient<IMapper<TimeOff.Models.TimeOffRequestSummaryForEmployee, TimeOff.Models.TimeOffRequestsModel>, TimeOff.Mapping.TimeOffRequestSummaryForEmployeeMapper>();
            services.AddTransient<IMapper<TimeOff.Models.TimeOffRequestDetailForAccruals, TimeOff.Models.TimeOffRequestDetails>, TimeOff.Mapping.TimeOffRequestDetailMapper>();
            services.AddTransient<IMapper<TimeOff.Models.AcknowledgmentDetails, TimeOff.Models.TimeOffAcknowledgement>, TimeOff.Mapping.TimeOffAcknowledgmentMapper>();

            // Time card (DralaVan.Modules.TimeCard): the mapper its manager lists use.
            services.AddTransient<IMapper<DralaVan.Shared.Models.TimeCard.TimeInsightsEmployees, DralaVan.Shared.Models.TimeCard.EmployeePayPeriodReview>, DralaVan.Modules.TimeCard.Mapping.TimeInsightsEmployeesMapper>();

            // Expense: the popups its view models show through IPopupService.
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

        /// <summary>The concrete classes of the app's own assemblies and namespaces (DralaVan.*).</summary>
        private static IEnumerable<Type> AppTypes()
        {
            var app = typeof(MauiAppBuilderExtensions).Assembly;
            // The app's assemblies (also those only another app assembly references, e.g. a module
            // a module uses), and the platform's (the device head) when it is loaded.
            var assemblies = new List<Assembly> { app };
            for (var i = 0; i < assemblies.Count; i++)
                assemblies.AddRange(assemblies[i].GetReferencedAssemblies()
                    .Where(a => a.Name.StartsWith("DralaVan", StringComparison.Ordinal) && !assemblies.Any(x => x.GetName().Name == a.Name))
                    .Select(Assembly.Load));
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name.StartsWith("DralaVan", StringComparison.Ordinal)));
            foreach (var assembly in assemblies.Distinct())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types.Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && !t.IsNested &&
                                                      t.Namespace?.StartsWith("DralaVan", StringComparison.Ordinal) == true))
                    yield return type;
            }
        }

        private static bool IsAppInterface(Type type)
            => !type.IsGenericType && type.Namespace?.StartsWith("DralaVan", StringComparison.Ordinal) == true;

        /// <summary>Runs when the app is built: code that cannot take constructor injection reaches the provider through ResolveServiceHelper.</summary>
        private sealed class ResolveServiceInitializer : IMauiInitializeService
        {
            public void Initialize(IServiceProvider services) => ResolveServiceHelper.Initialize(services);
        }
    }
}
