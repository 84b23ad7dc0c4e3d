/*
 * Declares a private sealed state class nested inside the CreateGroup page, with an empty
 * constructor.
 */
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CreateGroup : ContentPage
{
    private sealed partial class DistributionSelectionState
    {
        /// <summary>
        /// Takes no arguments and does no setup.
        /// </summary>
        public DistributionSelectionState()
        {
        }
    }
}
