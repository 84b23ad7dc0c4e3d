using DralaVan.Modules.PerformBenefits.ViewModels;

namespace DralaVan.Modules.PerformBenefits.Views;

/// <summary>One benefit election: its plan facts, dependents, beneficiaries and resources.</summary>
public partial class BenefitDetails : ContentPage
{
    readonly BenefitDetailsViewModel _vm;

    public BenefitDetails(BenefitDetailsViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.OnNavigatedTo();
    }
}
