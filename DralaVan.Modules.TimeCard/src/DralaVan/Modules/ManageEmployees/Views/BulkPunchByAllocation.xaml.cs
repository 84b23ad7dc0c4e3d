/*
 * MAUI page that builds its XAML-defined controls, then binds them to the view model passed into
 * its constructor.
 */
namespace DralaVan.Modules.ManageEmployees.Views;
using Microsoft.Maui.Controls;

public partial class BulkPunchByAllocation : ContentPage
{
    public BulkPunchByAllocation(TimeCard.ViewModels.BulkPunchByAllocationViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
