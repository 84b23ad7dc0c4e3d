using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class TaxDocumentsSummary : ContentPage
{
    private readonly TaxDocumentsSummaryViewModel _vm;

    public TaxDocumentsSummary(TaxDocumentsSummaryViewModel vm)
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
