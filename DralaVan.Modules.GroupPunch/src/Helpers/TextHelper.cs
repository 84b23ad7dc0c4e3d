using System.Globalization;
using DralaVan.Shared.Helpers;
using DralaVan.Modules.GroupPunch.Resources;

namespace DralaVan.Modules.GroupPunch.Helpers;

public static class TextHelper
{
	/// <summary>Shared resources first, then the module's own Lang file; "Not Defined" when neither has the key.</summary>
	public static string GetText(string key)
	{
		var result = ResourceHelper.GetText(key);

		if (string.IsNullOrEmpty(result))
			result = Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);

		return result ?? "Not Defined";
	}
}
