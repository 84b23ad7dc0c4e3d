/*
 * Builds a view model from the constructor argument, binds the page to it, hooks the app bar's
 * Loaded handler and logs a metric; hardware back presses go through the view model.
 */
using DralaVan.Modules.OneOnOnes.ViewModels;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Modularizing.Enums;
using DralaVanV3.Helpers;
using DralaVanV3.Views.PageParts;
using DralaVanV3.Views.PageParts.LocationsMapPopup;
using DralaVanV3.Views.PageParts.PeopleProfiles;
using static DralaVanV3.Helpers.EnumTypes;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class OneOnOnes : ContentPage
{
    OneOnOnesViewModel _viewModel;

    public OneOnOnes(object arg)
    {
        InitializeComponent();
        // Both fields refer to the same view model instance.
        _vm = _viewModel = new OneOnOnesViewModel(arg);
        Loaded += bAppBar.Loaded;

        BindingContext = _viewModel;
        LogService.CreateLoggerWithBcId(new { CorrelationID = Guid.NewGuid(), action = btnRetry.AutomationId, MetricID = (int)EnumMetric.ManagerSelfService_OneOnOnes_ShowAddOneOnOnePage });
    }

    protected override bool OnBackButtonPressed()
    {
        _vm?.GoBackCommand.Execute(null);
        // Returning true cancels the default back navigation, so GoBackCommand alone handles it.
        return true;
    }
}
