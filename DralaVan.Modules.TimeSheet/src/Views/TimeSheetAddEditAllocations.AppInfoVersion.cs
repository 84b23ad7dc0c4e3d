/*
 * Page that binds to its injected view model and runs that model's load command every time the
 * page is shown.
 */
using FFImageLoading.Maui;
using DralaVan.Core.Interfaces;
using DralaVan.Modules.TimeSheet.ViewModels;

namespace DralaVan.Modules.TimeSheet.Views;

public partial class TimeSheetAddEditAllocations : ContentPage
{
	TimeSheetAddEditAllocationsViewModel vm;
	private readonly IAppInfo _appInfo;
	public TimeSheetAddEditAllocations(TimeSheetAddEditAllocationsViewModel vm, IAppInfo appInfo)
	{
		InitializeComponent();
		BindingContext = this.vm = vm;
		_appInfo = appInfo;
	}

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Runs on each appearance, not only the first, so returning to the page reloads its data.
        vm.LoadCommand.Execute(null);
    }
}
