using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeCard.Helpers;

namespace DralaVan.Modules.TimeCard.Extensions;

/// <summary>
/// {ext:Translate Key}: the text of the key, looked up as TextHelper does (shared strings, then
/// the TimeCard module's Lang).
/// </summary>
[ContentProperty(nameof(Text))]
public class TranslateExtension : IMarkupExtension
{
	public string Text { get; set; }

	public object ProvideValue(IServiceProvider serviceProvider)
	{
		if (Text == null)
			return "Not Defined";

		return TextHelper.GetText(Text);
	}
}
