using System.Globalization;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Schedule.Resources;

namespace DralaVan.Modules.Schedule.Extensions;

[ContentProperty(nameof(Text))]
public class TranslateResourceExtension : IMarkupExtension
{
    public string Text { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return Text == null ? "Not Defined" : Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
    }
}
