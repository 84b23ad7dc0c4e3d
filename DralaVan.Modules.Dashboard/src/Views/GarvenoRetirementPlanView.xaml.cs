/*
 * Builds a MAUI page from its XAML layout and binds that layout to the view model passed in.
 */
using DralaVan.Modules.Dashboard.ViewModels;

namespace DralaVan.Modules.Dashboard.Views;

public partial class GarvenoRetirementPlanView : ContentPage
{
    private GarvenoRetirementPlanViewModel _vm;

    public GarvenoRetirementPlanView(GarvenoRetirementPlanViewModel vm)
    {
        InitializeComponent();
        // XAML bindings on this page resolve against this view model.
        BindingContext = vm;
        _vm = vm;
    }
}
