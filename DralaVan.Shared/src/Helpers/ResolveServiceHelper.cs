/*
 * Holds the app's service provider in a static property; Initialize must run before GetService,
 * which returns null for types that are not registered.
 */
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Shared.Helpers
{
    public static class ResolveServiceHelper
    {
        public static IServiceProvider Services { get; private set; }

        public static void Initialize(IServiceProvider serviceProvider)
        {
            Services = serviceProvider;
        }

        public static T GetService<T>()
        {
            return Services.GetService<T>();
        }
    }
}
