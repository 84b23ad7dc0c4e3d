using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ShiftTradeView : ContentPage
{
    /// <summary>
    /// Page for viewing and arranging shift trades; trade logic lives in the resolved view model.
    /// </summary>
    public ShiftTradeView(ShiftTradeViewModel vm)
    {
        InitializeComponent();
        // Set after InitializeComponent so XAML bindings attach to the view model handed in.
        BindingContext = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        ((ShiftTradeViewModel)BindingContext).OnNavigatedTo();
    }
}
