// Stand-in for FFImageLoading.Maui's CachedImage/SvgCachedImage: an Image that shows its Source
// (placeholder while empty), applies a CircleTransformation as a round clip, and keeps the
// caching/downsampling settings the app sets (no cache here).
using FFImageLoading.Cache;
using FFImageLoading.Work;
using Microsoft.Maui.Controls.Shapes;
using System.Windows.Input;

namespace FFImageLoading.Maui
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty LoadingPlaceholderProperty =
            BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage), null, propertyChanged: OnImageChanged);
        public static readonly BindableProperty ErrorPlaceholderProperty =
            BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));
        public static readonly BindableProperty ErrorCommandProperty =
            BindableProperty.Create(nameof(ErrorCommand), typeof(ICommand), typeof(CachedImage));
        public static readonly BindableProperty TransformationsProperty =
            BindableProperty.Create(nameof(Transformations), typeof(List<ITransformation>), typeof(CachedImage),
                defaultValueCreator: b => new List<ITransformation>());
        public static readonly BindableProperty RetryCountProperty =
            BindableProperty.Create(nameof(RetryCount), typeof(int), typeof(CachedImage), 3);
        public static readonly BindableProperty CacheDurationProperty =
            BindableProperty.Create(nameof(CacheDuration), typeof(TimeSpan?), typeof(CachedImage));
        public static readonly BindableProperty CacheTypeProperty =
            BindableProperty.Create(nameof(CacheType), typeof(CacheType?), typeof(CachedImage));
        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);
        public static readonly BindableProperty DownsampleWidthProperty =
            BindableProperty.Create(nameof(DownsampleWidth), typeof(double), typeof(CachedImage), 0d);
        public static readonly BindableProperty DownsampleHeightProperty =
            BindableProperty.Create(nameof(DownsampleHeight), typeof(double), typeof(CachedImage), 0d);
        public static readonly BindableProperty BitmapOptimizationsProperty =
            BindableProperty.Create(nameof(BitmapOptimizations), typeof(bool?), typeof(CachedImage));

        public CachedImage()
        {
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == SourceProperty.PropertyName) ShowPlaceholderIfEmpty();
            };
        }

        // Raised when an image fails to load; this stand-in loads through MAUI's Image, which reports
        // no failures, so it is never raised here.
        public event EventHandler<CachedImageEvents.ErrorEventArgs> Error;

        public ImageSource LoadingPlaceholder { get => (ImageSource)GetValue(LoadingPlaceholderProperty); set => SetValue(LoadingPlaceholderProperty, value); }
        public ImageSource ErrorPlaceholder { get => (ImageSource)GetValue(ErrorPlaceholderProperty); set => SetValue(ErrorPlaceholderProperty, value); }
        public ICommand ErrorCommand { get => (ICommand)GetValue(ErrorCommandProperty); set => SetValue(ErrorCommandProperty, value); }
        public List<ITransformation> Transformations { get => (List<ITransformation>)GetValue(TransformationsProperty); set => SetValue(TransformationsProperty, value); }
        public int RetryCount { get => (int)GetValue(RetryCountProperty); set => SetValue(RetryCountProperty, value); }
        public TimeSpan? CacheDuration { get => (TimeSpan?)GetValue(CacheDurationProperty); set => SetValue(CacheDurationProperty, value); }
        public CacheType? CacheType { get => (CacheType?)GetValue(CacheTypeProperty); set => SetValue(CacheTypeProperty, value); }
        public bool DownsampleToViewSize { get => (bool)GetValue(DownsampleToViewSizeProperty); set => SetValue(DownsampleToViewSizeProperty, value); }
        public double DownsampleWidth { get => (double)GetValue(DownsampleWidthProperty); set => SetValue(DownsampleWidthProperty, value); }
        public double DownsampleHeight { get => (double)GetValue(DownsampleHeightProperty); set => SetValue(DownsampleHeightProperty, value); }
        public bool? BitmapOptimizations { get => (bool?)GetValue(BitmapOptimizationsProperty); set => SetValue(BitmapOptimizationsProperty, value); }

        static void OnImageChanged(BindableObject bindable, object oldValue, object newValue) =>
            ((CachedImage)bindable).ShowPlaceholderIfEmpty();

        void ShowPlaceholderIfEmpty()
        {
            if (Source == null && LoadingPlaceholder != null) Source = LoadingPlaceholder;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (width > 0 && height > 0 && Transformations.OfType<Transformations.CircleTransformation>().Any())
            {
                var r = Math.Min(width, height) / 2;
                Clip = new EllipseGeometry(new Point(width / 2, height / 2), r, r);
            }
        }
    }

    public static class CachedImageEvents
    {
        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(Exception exception) => Exception = exception;
            public Exception Exception { get; }
        }
    }

    public class SvgCachedImage : CachedImage
    {
    }

    // Stand-in for FFImageLoading.Maui's ImageSourceConverter: turns a file name, URL or resource
    // string into an ImageSource, as MAUI's own image converter does.
    public class ImageSourceConverter : System.ComponentModel.TypeConverter
    {
        static readonly Microsoft.Maui.Controls.ImageSourceConverter Inner = new();

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string);

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) =>
            Inner.ConvertFrom(context, culture, value);
    }
}
