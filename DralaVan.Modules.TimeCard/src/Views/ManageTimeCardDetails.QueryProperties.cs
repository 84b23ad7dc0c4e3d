/*
 * Maps six navigation query keys onto same-named properties and builds the page from XAML,
 * optionally binding an injected view model.
 */
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

[QueryProperty(nameof(TimeCardSearchResponseModel), nameof(TimeCardSearchResponseModel))]
[QueryProperty(nameof(TimeCardPeriod), nameof(TimeCardPeriod))]
[QueryProperty(nameof(PreviousPageName), nameof(PreviousPageName))]
[QueryProperty(nameof(EmployeeParams), nameof(EmployeeParams))]
[QueryProperty(nameof(PunchGroupRecordId), nameof(PunchGroupRecordId))]
[QueryProperty(nameof(IsSpecificDate), nameof(IsSpecificDate))]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ManageTimeCardDetails : ContentPage
{
    /// <summary>
    /// Chains to the parameterless constructor so the XAML is loaded before the binding context is
    /// set.
    /// </summary>
    public ManageTimeCardDetails(
        EmployeeManageTimeCardViewModel viewModel) : this()
    {
        BindingContext = viewModel;
        // Gives the view model this page's navigation so it can open modal pages itself.
        viewModel.ModalNavigation = Navigation;
    }

    public ManageTimeCardDetails()
    {
        InitializeComponent();
    }
}
