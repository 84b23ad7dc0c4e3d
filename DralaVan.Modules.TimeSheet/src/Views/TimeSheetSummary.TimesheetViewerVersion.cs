/*
 * Timesheet summary page bound to the TimesheetViewerViewModel given to its constructor. Each time
 * it appears, it waits for the view model to load the timesheet, shows the navigation bar and
 * clears the "OverrideBack" preference. If a "scheduleConfigs" preference holds JSON, it builds
 * shift status colours from it and hands them to the view model. On navigation the view model
 * decides whether clocking is allowed, and the UI is blocked while loading is unfinished.
 */
using Newtonsoft.Json;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Modules.TimeSheet.ViewModels;
using DralaVan.Shared.Base;
using DralaVan.Shared.Resources.Constants;
using DralaVan.Shared.Services.ApiServices.Interfaces;
using DralaVan.Shared.Services.ApiServices.Services;
using DralaVan.Shared.Services.Payload_Services;
using PopupService;
using ViewModels.Modules.TimeSheet.Models;

namespace DralaVan.Modules.TimeSheet.Views;

public partial class TimeSheetSummary : ContentPage
{

    public static TimeSheetSummary TimeSheetSummaryPage;
    private TimesheetViewerViewModel _viewModel;
    IApiService _apiService;
    public TimeSheetSummary(TimesheetViewerViewModel vm, IApiService apiService)
    {
        InitializeComponent();
        _apiService = apiService;
        // One assignment sets both the field and the binding context, so XAML bindings and this
        // code share one view model instance.
        BindingContext = _viewModel = vm;
    }
	protected override async void OnAppearing()
	{
        // The load is awaited before the base call, so the rest of this method runs only after
        // loading completes.
        await _viewModel.LoadTimesheet();
		base.OnAppearing();
		NavigationPage.SetHasNavigationBar(this, true);
		DralaVan.Shared.App.Current.Prefs.Put("OverrideBack", false);
        if (DralaVan.Shared.App.Current.Prefs.TryGet("scheduleConfigs", out string scheduleConfigsCsv))
        {
            try
            {
                // An empty or whitespace value is skipped, which leaves the view model's current
                // Preferences unchanged.
                if (!string.IsNullOrWhiteSpace(scheduleConfigsCsv))
                {
                    var scheduleConfigs = JsonConvert.DeserializeObject<GetScheduleConfigsForPreferencesResponse>(scheduleConfigsCsv);
                    if (scheduleConfigs != null && scheduleConfigs.ScheduleStatusConfig != null)
                    {
                        // A new preferences object replaces the old one whole, taking only the
                        // active, approved, denied, modified and pending colour and hex pairs.
                        var prefs = new TimesheetUserPreferences();

                        prefs.ActiveShiftBackgroundColor = scheduleConfigs.ScheduleStatusConfig.ActiveShiftBackgroundColor;
                        prefs.ActiveShiftBackgroundHexCode = scheduleConfigs.ScheduleStatusConfig.ActiveShiftBackgroundHexCode;

                        prefs.ApprovedShiftBackgroundColor = scheduleConfigs.ScheduleStatusConfig.ApprovedShiftBackgroundColor;
                        prefs.ApprovedShiftBackgroundHexCode = scheduleConfigs.ScheduleStatusConfig.ApprovedShiftBackgroundHexCode;

                        prefs.DeniedShiftBackgroundColor = scheduleConfigs.ScheduleStatusConfig.DeniedShiftBackgroundColor;
                        prefs.DeniedShiftBackgroundHexCode = scheduleConfigs.ScheduleStatusConfig.DeniedShiftBackgroundHexCode;

                        prefs.ModifiedShiftBackgroundColor = scheduleConfigs.ScheduleStatusConfig.ModifiedShiftBackgroundColor;
                        prefs.ModifiedShiftBackgroundHexCode = scheduleConfigs.ScheduleStatusConfig.ModifiedShiftBackgroundHexCode;

                        prefs.PendingShiftBackgroundColor = scheduleConfigs.ScheduleStatusConfig.PendingShiftBackgroundColor;
                        prefs.PendingShiftBackgroundHexCode = scheduleConfigs.ScheduleStatusConfig.PendingShiftBackgroundHexCode;
                        _viewModel.Preferences = prefs;

                    }
                }

            }
            catch (JsonException)
            {
            }
        }
    }
	protected override void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		_viewModel.SetCanClockIfRightPage();
		// This method only sets BlockingUI to true and never resets it.
		if (_viewModel.IsStillLoading)
			_viewModel.BlockingUI = true;
	}
}
