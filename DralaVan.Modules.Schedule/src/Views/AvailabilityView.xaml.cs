/*
 * Page that binds to an availability view model, passes navigation on to it, and asks it for more
 * items when the list nears its end.
 */
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AvailabilityView : ContentPage
{    
    AvailabilityViewModel _vm;

    public AvailabilityView(AvailabilityViewModel vm)
    {
        InitializeComponent();

        _vm = vm;

        BindingContext = _vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        _vm.OnNavigatedTo();
    }

    private void cvAvailabilities_RemainingItemsThresholdReached(object sender, EventArgs e)
    {
        _vm = (AvailabilityViewModel)BindingContext;

        // More items load only once the count reaches PAGE_SIZE times PAGE_NUMBER_Avalibilities;
        // with 20 and 2, that takes 40 items.
        if ((_vm.AvailabilitiesAdjusted != null && _vm.AvailabilitiesCount >= _vm.PAGE_SIZE * _vm.PAGE_NUMBER_Avalibilities))
        {
            _vm.PopulateAvailabilityListItems();
        }
    }
}
