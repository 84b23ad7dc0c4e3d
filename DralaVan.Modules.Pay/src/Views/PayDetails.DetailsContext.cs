/*
 * Declares a private sealed DetailsContext type nested in the PayDetails page, with an empty
 * parameterless constructor.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Pay.Views
{
    public partial class PayDetails : ContentPage
    {

        private sealed partial class DetailsContext
        {
            
            public DetailsContext()
            {
            }

        }
    }
}
