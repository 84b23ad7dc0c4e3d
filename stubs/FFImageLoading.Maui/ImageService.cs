// Stand-in for FFImageLoading's ImageService: LoadUrl/LoadStream give a task whose stream can be
// read (AsPNGStreamAsync, the bytes as loaded) or shown in a CachedImage (IntoAsync). Its Config
// holds the HttpClient the app sets, which LoadUrl uses.
using FFImageLoading.Config;
using FFImageLoading.Work;

namespace FFImageLoading.Config
{
    public interface IConfiguration
    {
        HttpClient HttpClient { get; set; }
        InterpolationMode DownsampleInterpolationMode { get; set; }
    }

    public class Configuration : IConfiguration
    {
        public HttpClient HttpClient { get; set; } = new HttpClient();
        public InterpolationMode DownsampleInterpolationMode { get; set; } = InterpolationMode.Default;
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType { Memory, Disk, All, None }
}

namespace FFImageLoading.Work
{
    public enum InterpolationMode { Default = 0, None = 1, Low = 2, Medium = 3, High = 4 }

    public class TaskParameter
    {
        internal Func<CancellationToken, Task<Stream>> StreamLoader { get; init; }
    }

    public static class TaskParameterExtensions
    {
        public static async Task<Stream> AsPNGStreamAsync(this TaskParameter parameters)
        {
            var source = await parameters.StreamLoader(CancellationToken.None);
            var copy = new MemoryStream();
            await source.CopyToAsync(copy);
            copy.Position = 0;
            return copy;
        }

        public static async Task IntoAsync(this TaskParameter parameters, Maui.CachedImage imageView)
        {
            var bytes = ((MemoryStream)await parameters.AsPNGStreamAsync()).ToArray();
            imageView.Source = ImageSource.FromStream(() => new MemoryStream(bytes));
        }
    }
}

namespace FFImageLoading
{
    public interface IImageService
    {
        IConfiguration Config { get; }
        TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null);
        TaskParameter LoadStream(Func<CancellationToken, Task<Stream>> stream);
    }

    public class ImageService : IImageService
    {
        static ImageService _instance;

        public ImageService() : this(null) { }

        public ImageService(IConfiguration configuration) => Config = configuration ?? new Configuration();

        public static IImageService Instance => _instance ??= new ImageService();

        public IConfiguration Config { get; }

        public TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null) =>
            new TaskParameter { StreamLoader = token => Config.HttpClient.GetStreamAsync(url, token) };

        public TaskParameter LoadStream(Func<CancellationToken, Task<Stream>> stream) =>
            new TaskParameter { StreamLoader = stream };
    }
}
