using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared.ViewModels.Schedule;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ShiftTradeView : ContentPage
{
    /// <summary>
    /// Page for viewing and arranging shift trades; trade logic lives in the resolved view model.
    /// </summary>
    public ShiftTradeView()
    {
        InitializeComponent();
        // Set after InitializeComponent so XAML bindings attach to the resolved view model.
        BindingContext = ScheduleModule.LocateService<ShiftTradeViewModel>();
    }
}
