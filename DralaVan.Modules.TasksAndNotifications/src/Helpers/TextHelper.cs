/*
 * Looks up localized text for code outside XAML. It tries the shared helper first, then this
 * module's generated Lang resources when that gives null or empty, and returns "Not Defined" if
 * both miss.
 */
using System.Globalization;
using System.Resources;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.TasksAndNotifications.Helpers;

public static class TextHelper
{
	public static string GetText(string key)
	{
		var text = ResourceHelper.GetText(key);

		if (string.IsNullOrEmpty(text))
		{
			text = Resources.Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
		}

		return text ?? "Not Defined";
	}
}
