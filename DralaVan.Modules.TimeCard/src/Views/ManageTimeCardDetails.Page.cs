using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

/// <summary>
/// The page's constructor: none of the files that declare one fits (each needs a view model or
/// helper that no file has), so the page takes the view model that loads the day.
/// </summary>
public partial class ManageTimeCardDetails
{
    public ManageTimeCardDetails(ManageTimeCardDetailsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        BindableLayout.SetItemTemplate(slNonPunchHours, createEarningTemplate());
        BindableLayout.SetItemTemplate(slOtherPay, createEarningTemplate());
    }
}
