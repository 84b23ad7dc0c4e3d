using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.Resources;

namespace DralaVan.Modules.Pay.Extensions;

/// <summary>
/// {ext:Translate Key}: the Pay module's Lang text of the key in the current UI culture.
/// </summary>
[ContentProperty(nameof(Text))]
public class TranslateExtension : IMarkupExtension
{
	public string Text { get; set; }

	public object ProvideValue(IServiceProvider serviceProvider)
	{
		if (Text == null)
			return "Not Defined";

		return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
	}
}
