using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class DetailedPunch : ContentPage
{
    /// <summary>The departments are loaded when the page opens (not when the meal attestation page hands back its answers).</summary>
    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (BindingContext is DetailedPunchViewModel vm && !vm.Departments.Any())
            await vm.Initialize();
    }
}
