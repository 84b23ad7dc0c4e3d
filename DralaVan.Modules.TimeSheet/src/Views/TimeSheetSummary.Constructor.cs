/*
 * Builds the page's controls, then binds the given view model and calls its OnNavigatedTo during
 * construction.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeSheet.ViewModels;

namespace DralaVan.Modules.TimeSheet.Views;

public partial class TimeSheetSummary : ContentPage
{
    public TimeSheetSummary(TimeSheetSummaryViewModel? ViewModel)
    {
        InitializeComponent();

        // A null view model leaves the page without a binding context and skips OnNavigatedTo.
        if (ViewModel is null)
            return;

        BindingContext = ViewModel;

        ViewModel.OnNavigatedTo();
    }
}
