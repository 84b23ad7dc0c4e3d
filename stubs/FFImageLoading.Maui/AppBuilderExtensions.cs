// Stand-in for FFImageLoading.Maui's builder call: registers the one image service and its
// configuration, so a HttpClient set on the injected IConfiguration is the one LoadUrl uses.
namespace FFImageLoading.Maui
{
    public static class AppBuilderExtensions
    {
        public static MauiAppBuilder UseFFImageLoading(this MauiAppBuilder builder)
        {
            var service = (ImageService)ImageService.Instance;
            builder.Services.AddSingleton(service);
            builder.Services.AddSingleton<IImageService>(service);
            builder.Services.AddSingleton(service.Config);
            return builder;
        }
    }
}
