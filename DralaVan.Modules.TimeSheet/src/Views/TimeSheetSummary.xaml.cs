/*
 * Page code-behind whose appearing override simply runs the base ContentPage behavior.
 */
using DralaVan.Modules.TimeSheet.ViewModels;

namespace DralaVan.Modules.TimeSheet.Views;

public partial class TimeSheetSummary : ContentPage
{
    protected override void OnAppearing()
    {
        base.OnAppearing();
    }
}
