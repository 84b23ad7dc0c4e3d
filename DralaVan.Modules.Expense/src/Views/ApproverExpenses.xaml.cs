using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class ApproverExpenses : ContentPage
{
    private readonly ApproverExpensesViewModel _vm;

    public ApproverExpenses(ApproverExpensesViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await _vm.OnNavigatedTo();
    }
}
