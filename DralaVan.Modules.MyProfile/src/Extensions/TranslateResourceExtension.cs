/*
 * Resolves a resource key written in XAML to its text from the module's Lang resources, looking it
 * up in the process-wide default UI culture.
 */
using DralaVan.Modules.MyProfile.Resources;
using System;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.MyProfile.Extensions
{
	[ContentProperty(nameof(Text))]
	public class TranslateResourceExtension : IMarkupExtension
    {
        public string Text { get; set; }


		public object ProvideValue(IServiceProvider serviceProvider)
		{
			// When no key is given, nothing is looked up; an unknown key goes on to GetString,
			// which returns null for a name it lacks.
			if (Text == null)
				return "Not Defined"; 

			return Lang.ResourceManager.GetString(Text, System.Globalization.CultureInfo.DefaultThreadCurrentUICulture);
		}
	}
}
