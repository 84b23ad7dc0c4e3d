using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

/// <summary>
/// A pay item for the employee (or, from a manager's screen, for "Employee"). Loads once; a value
/// chosen on the lookup page comes back as "SelectedLookupItem".
/// </summary>
public partial class AddPayItem : ContentPage
{
    private readonly AddPayItemViewModel _vm;
    private bool _loaded;

    public AddPayItem(AddPayItemViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (!_loaded)
        {
            _loaded = true;
            _vm.Initialize();
        }
        else
        {
            _vm.OnNavigatedTo();
        }
    }
}
