/*
 * Resolves display text by key: the shared ResourceHelper first, then the module's Lang resources,
 * then a fixed placeholder; empty results also fall through.
 */
using System.Globalization;
using System.Resources;
using DralaVan.Shared.Helpers;
using DralaVan.Modules.Pay.Resources;

namespace DralaVan.Modules.Pay.Helpers;

public static class TextHelper
{
	public static string GetText(string key)
	{
		var result = ResourceHelper.GetText(key);

		if (string.IsNullOrEmpty(result))
			result = Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);

		return result ?? "Not Defined";
	}
}
