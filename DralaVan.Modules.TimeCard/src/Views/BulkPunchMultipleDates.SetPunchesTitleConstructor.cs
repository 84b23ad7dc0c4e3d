/*
 * Parameterless constructor for the bulk punch page: it builds the XAML-defined controls, then
 * sets the page title.
 */
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Interfaces;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Models.Enums;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.Common;
using DralaVan.Shared.Options;
using Result = DralaVan.Shared.Models.Common.Result;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BulkPunchMultipleDates {
	#region Constructors and Destructor

	public BulkPunchMultipleDates() {
		InitializeComponent();
		// Set after InitializeComponent, so this title replaces any Title the XAML assigns while
		// loading.
		Title = "Set Punches";
	}

	#endregion
}
