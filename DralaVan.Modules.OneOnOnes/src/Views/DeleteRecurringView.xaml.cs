/*
 * Page code-behind that binds its view model, asks it to reload on arrival unless the model's flag
 * forbids it, and logs a tracking event through the model's logger on leaving.
 */
using DralaVan.Modules.OneOnOnes.ViewModels;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class DeleteRecurringView
{
    private DeleteRecurringViewModel _vm;

    public DeleteRecurringView(DeleteRecurringViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
        _vm = vm;
    }
    
    protected override void OnDisappearing()
    {
        LogEvent();
    }
    
    protected override void OnNavigatingFrom(NavigatingFromEventArgs args)
    {
        base.OnNavigatingFrom(args);
        LogEvent();
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // When the flag is set, returning here keeps the current data rather than reloading.
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            await _vm.OnNavigatedTo();
        }
    }
    
    private void LogEvent()
    {
        _vm._logger.TrackEvent("Talent - User left 1-on-1 delete recurring");
    }
}
