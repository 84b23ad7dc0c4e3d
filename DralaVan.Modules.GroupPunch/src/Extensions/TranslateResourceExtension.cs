using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.GroupPunch.Resources;

namespace DralaVan.Modules.GroupPunch.Extensions;

[ContentProperty(nameof(Text))]
public class TranslateResourceExtension : IMarkupExtension
{
	public string Text { get; set; }

	public object ProvideValue(IServiceProvider serviceProvider)
	{
		if (Text == null)
			return "Not Defined";

		return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
	}
}
