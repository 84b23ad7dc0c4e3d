using DralaVan.Modules.OneOnOnes.ViewModels;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class OneOnOnes : ContentPage
{
    public OneOnOnes(OneOnOnesViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
