using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Resources.Extensions;

namespace DralaVan.Modules.Schedule.Views;

public partial class ShiftDetailsView : ContentPage
{
    public ShiftDetailsView()
    {
        InitializeComponent();

        // Resolved from the service registry; bindings in the XAML read from this view model.
        BindingContext = AppServices.GetService<ShiftDetailsViewModel>();
    }
}
