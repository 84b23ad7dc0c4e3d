/*
 * Subclasses MAUI's TimePicker without adding any members or behavior.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Controls
{
    public class CustomTimePicker : TimePicker
    {
        public CustomTimePicker() : base()
        {
        }
    }
}
