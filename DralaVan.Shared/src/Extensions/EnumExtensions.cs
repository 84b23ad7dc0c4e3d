/*
 * Reads the Name of the DisplayAttribute on an enum member, giving null when the member carries
 * none.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace DralaVan.Shared.Extensions
{
    public static class EnumExtensions
    {
        public static string GetDisplayName(this Enum enumValue)
        {
            return enumValue.GetType()?.GetMember(enumValue.ToString())?.First()?.GetCustomAttribute<DisplayAttribute>()?.Name;
        }
    }
}
