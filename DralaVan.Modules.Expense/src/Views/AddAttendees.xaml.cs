using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class AddAttendees : ContentPage
{
    private readonly AddAttendeesViewModel _vm;

    public AddAttendees(AddAttendeesViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await _vm.Initialize();
    }
}
