using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.TasksAndNotifications.Extensions
{
    /// <summary>
    /// A colour from the application's resources by key (e.g. {ext:ColorResource Gray_BB}).
    /// </summary>
    [ContentProperty(nameof(Key))]
    public class ColorResourceExtension : IMarkupExtension<Color>
    {
        public string Key { get; set; }

        public Color ProvideValue(IServiceProvider serviceProvider)
            => Application.Current != null && Application.Current.Resources.TryGetValue(Key, out var value) && value is Color color ? color : null;

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    /// <summary>
    /// A font size from the application's resources by key (e.g. {ext:FontSizeResource Body_Small_Size}).
    /// </summary>
    [ContentProperty(nameof(Key))]
    public class FontSizeResourceExtension : IMarkupExtension<double>
    {
        public string Key { get; set; }

        public double ProvideValue(IServiceProvider serviceProvider)
            => Application.Current != null && Application.Current.Resources.TryGetValue(Key, out var value) && value is double size ? size : 14d;

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    /// <summary>
    /// Converts a colour given as text ("#RRGGBB" or a colour name) into a MAUI Color.
    /// </summary>
    public class MauiColorConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value switch
            {
                Color color => color,
                string text when !string.IsNullOrEmpty(text) => Color.Parse(text),
                _ => null
            };

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => (value as Color)?.ToArgbHex();

        public object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
