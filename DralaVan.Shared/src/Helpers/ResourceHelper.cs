/*
 * Static lookups for localized text, theme colors, the assembly of the page that hosts a XAML
 * element, embedded images and ten-digit phone formatting. On missing data each one falls back to
 * null, black, an empty string or the input unchanged.
 */
using DralaVan.Shared.Resources;
using System.Collections;
using Microsoft.Maui.Controls.Xaml;
using FFImageLoading.Maui;
using Color = Microsoft.Maui.Graphics.Color;

namespace DralaVan.Shared.Helpers
{
    public static class ResourceHelper
    {
        public static string GetText(string? key)
        {
            if(key is null)
            {
                return null;
            }

            // Uses DefaultThreadCurrentUICulture, like TranslateResourceExtension; a key that is
            // absent from Lang yields null.
            return Lang.ResourceManager.GetString(key, System.Globalization.CultureInfo.DefaultThreadCurrentUICulture);
        }

        public static Color GetColor(string? key)
        {
            if (key is null)
            {
                return Colors.Black;
            }

            try
            {
                // Black is returned for a null key, an absent key, or any exception, such as a
                // value that is not a Color.
                if (Application.Current.Resources.TryGetValue(key, out var result))
                {
                    return (Color)result;
                }
                else
                {
                    return Colors.Black;
                }
            }
            catch (Exception ex)
            {
                return Colors.Black;
            }

        }

        public static System.Reflection.Assembly GetNamespace(IServiceProvider serviceProvider)
        {
            var targetProvider = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            // Uses reflection to read the non-public, explicitly implemented ParentObjects
            // property, which walks the XAML parent chain.
            var targetObject = targetProvider.GetType().GetProperty("Microsoft.Maui.Controls.Xaml.IProvideParentValues.ParentObjects", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            if (targetObject != null)
            {
                var parents = targetObject.GetValue(targetProvider) as IEnumerable<object>;
                if (parents == null) return null;
                // Returns the assembly of the first Page among the parents; when there is no Page
                // or no such property, the result is null.
                foreach (var parent in parents)
                {
                    if (parent is Page)
                        return (parent as Page).GetType().Assembly;
                }
            }
            return null;
        }

        public static ImageSource GetEmbeddedResourceImageSource(string? name)
        {
            if(string.IsNullOrEmpty(name))
            {
                return null;
            }

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Builds the manifest resource name from the assembly that contains this helper:
            // logo.png in an assembly named DralaVan.Shared becomes
            // DralaVan.Shared.Resources.logo.png.
            return new EmbeddedResourceImageSource(assembly.GetName().Name + ".Resources." + name, assembly);
        }

        public static string FormatPhoneNumber(string phoneNumber)
        {
            if (string.IsNullOrWhiteSpace(phoneNumber))
            {
                return string.Empty;
            }

            // Only input of exactly ten characters is formatted, and the characters are not
            // checked for digits: 5551234567 becomes (555) 123-4567. Any other length is returned
            // as given, and blank input gives an empty string.
            if (phoneNumber.Length != 10)
            {
                return phoneNumber;
            }

            return FormattableString.Invariant($"({phoneNumber.Substring(0,3)}) {phoneNumber.Substring(3, 3)}-{phoneNumber.Substring(6)}");
        }
    }
}
