/*
 * Supplies localized text to XAML by key. It tries the shared resource helper first, then this
 * assembly's Lang resources, and turns any null result into "Not Defined".
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.TasksAndNotifications.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateResourceExtension : IMarkupExtension
    {
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return "Not Defined";
            }
			
	    var text = ResourceHelper.GetText(Text);
			
	    if(string.IsNullOrEmpty(text))
	    {
		// Type.GetType with a name that is not assembly-qualified searches only the calling
		// assembly and the core library, so the ResourceManager is built only when the Lang type
		// is found there.
		var resourceName = $"{Assembly.GetExecutingAssembly().GetName().Name}.Resources.Lang";
                var resourceType = Type.GetType(resourceName);

                if (resourceType != null)
                {
                    var manager = new ResourceManager(resourceName, typeof(TranslateResourceExtension).GetTypeInfo().Assembly);

                    // A null DefaultThreadCurrentUICulture makes GetString fall back to the
                    // current thread's UI culture.
                    text = manager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
                }
	    }

            return text ?? "Not Defined";
        }

        public string Text { get; set; }
    }
}
