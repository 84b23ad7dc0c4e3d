/*
 * Nests a private sealed CallbackState class in the ManageTimeCardDetails page, which is linked to
 * its XAML layout file.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.TimeCard.Views
{
    [XamlFilePath("Views/ManageTimeCardDetails.xaml")]
    public partial class ManageTimeCardDetails : ContentPage
    {
        private sealed partial class CallbackState
        {
            /// <summary>
            /// Does no setup, so any fields of a new instance keep their default values.
            /// </summary>
            public CallbackState()
            {
            }
        }
    }
}
