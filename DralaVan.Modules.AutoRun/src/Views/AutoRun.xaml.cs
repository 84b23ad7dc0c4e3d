using DralaVan.Modules.AutoRun.ViewModels;
using DralaVan.Shared.Models.AutoRun;
using DralaVan.Shared.Views;
using WeakReferenceMessenger = CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger;

namespace DralaVan.Modules.AutoRun.Views;

public partial class AutoRun : ContentPage
{
    /// <summary>
    /// Page for the upcoming automatic payroll runs; the view model may arrive null, so the page
    /// builds its own rather than running without a binding context.
    /// </summary>
    public AutoRun(AutoRunViewModel autoRunViewModel)
    {
        BindingContext = autoRunViewModel ?? new AutoRunViewModel();
        // BindingContext is set before InitializeComponent so the bindings it makes can see the view model.
        InitializeComponent();
    }
}
