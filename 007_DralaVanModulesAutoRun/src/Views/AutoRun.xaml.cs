using CommunityToolkit.Maui.Layouts;
using CommunityToolkit.Maui.Markup;
using DralaVan.Modules.AutoRun.ViewModels;
using DralaVan.Modules.AutoRun.Views.AutoRunControls;
using DralaVan.Modules.AutoRun.Views.AutoRunDetails;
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
        // BindingContext is set before Initialize so the setup it does can see the view model.
        Initialize();
        MaterialFrame = new BaseMaterialFrame(this);
    }
}
