/*
 * Defines a MAUI content page whose only members are nested types with no fields or logic.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class ShiftTradeView : ContentPage
    {
        private sealed class PickedAssignment
        {
            internal sealed class AssignmentEntry
            {
                /// <summary>
                /// Takes no arguments and sets nothing.
                /// </summary>
                public AssignmentEntry()
                {
                }
            }
        }
    }
}
