using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class AllPaystubsLimited : ContentPage
{
    public AllPaystubsLimited(AllPaystubsLimitedViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
