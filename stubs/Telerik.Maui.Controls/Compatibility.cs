// Stand-in for Telerik.Maui.Controls.Compatibility: the picker type a handler tests its sender
// against (a plain MAUI Picker).
namespace Telerik.Maui.Controls.Compatibility
{
    public class Picker : Microsoft.Maui.Controls.Picker
    {
    }
}
