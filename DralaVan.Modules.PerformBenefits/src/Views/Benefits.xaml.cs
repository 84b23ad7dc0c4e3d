using DralaVan.Modules.PerformBenefits.ViewModels;

namespace DralaVan.Modules.PerformBenefits.Views;

/// <summary>The employee's current and upcoming benefit elections and their total deduction.</summary>
public partial class Benefits : ContentPage
{
    readonly BenefitsViewModel _vm;
    bool _initialized;

    public Benefits(BenefitsViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // Loads once per page, as the navigation's Initialize did; the session is checked on every visit.
        if (!_initialized)
        {
            _initialized = true;
            _vm.Initialize();
        }
        _vm.OnNavigatedTo();
    }
}
