/*
 * Binds the injected view model to the time card details page, hides the punch, note, hours and
 * attestation options in demo mode, then listens for view model changes and sets item templates.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using System.Timers;
using CommunityToolkit.Maui.Core;


namespace DralaVan.Modules.TimeCard.Views;

public partial class TimeCardDetails : ContentPage
{
	public TimeCardDetails(TimeCardDetailsViewModel viewModel)
	{
		InitializeComponent();
        BindingContext = viewModel;
        HasReportMissedPunch = !ViewModel.ZallariaService.IsInDemoMode;
        HasAddDailyNote = !ViewModel.ZallariaService.IsInDemoMode;
        HasAddHours = !ViewModel.ZallariaService.IsInDemoMode;
        HasCreateBulkPunch = !ViewModel.ZallariaService.IsInDemoMode;
        // Custom attestation also needs the view model to supply a command.
        HasCustomAttestation = ViewModel?.CustomAttestationCommand != null && !ViewModel.ZallariaService.IsInDemoMode;

        viewModel.PropertyChanged += ViewModelPropertyChaged;
        SetItemTemplates();
    }
}
