namespace DralaVan.Shared.Controls
{
    /// <summary>The app's card frame: a Frame with the app's look set in XAML.</summary>
    public class CustomFrame : Frame
    {
    }

    /// <summary>A tappable icon: an ImageButton showing the image named by SvgUri, tinted with Color.</summary>
    public class SvgButton : ImageButton
    {
        public static readonly BindableProperty SvgUriProperty =
            BindableProperty.Create(nameof(SvgUri), typeof(string), typeof(SvgButton), null,
                propertyChanged: (b, o, n) => ((SvgButton)b).Source = n as string);

        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(SvgButton), null);

        public string SvgUri { get => (string)GetValue(SvgUriProperty); set => SetValue(SvgUriProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
    }
}
