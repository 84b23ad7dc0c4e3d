using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

/// <summary>The daily note of a time card day ("dailyNote"): view, write and save it.</summary>
public partial class ViewAddDailyNoteView : ContentPage
{
    private readonly ViewAddDailyNoteViewModel _vm;

    public ViewAddDailyNoteView(ViewAddDailyNoteViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (_vm.EmployeeDailyNote != null)
            _vm.Initialize();
    }
}
