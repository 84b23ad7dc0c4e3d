/*
 * XAML markup extension whose Text is a key into the Lang resources, looked up with the default
 * thread UI culture.
 */
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.Resources;

namespace DralaVan.Modules.Pay.Extensions;

[ContentProperty(nameof(Text))]
public class TranslateResourceExtension : IMarkupExtension
{
	public string Text { get; set; }

	public object ProvideValue(IServiceProvider serviceProvider)
	{
		// A null key returns a fixed placeholder, but a missing key returns null.
		if (Text == null)
			return "Not Defined";

		return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
	}
}
