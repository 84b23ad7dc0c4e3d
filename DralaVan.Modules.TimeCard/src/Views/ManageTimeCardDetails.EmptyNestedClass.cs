/*
 * Adds to the ManageTimeCardDetails page a private sealed nested partial class whose only member
 * is an empty parameterless constructor.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Api.Zallaria.Models.TimeDto;
using DralaVan.Shared.Helpers;
using Timer = System.Timers.Timer;


namespace DralaVan.Modules.TimeCard.Views;





public partial class ManageTimeCardDetails : ContentPage
{
    private sealed partial class de

    {
        public de()
        {
        }

	}
}
