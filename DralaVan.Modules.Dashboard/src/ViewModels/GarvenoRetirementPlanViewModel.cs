using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Dashboard.ViewModels;

/// <summary>
/// The in-app web page of the retirement plan (GarveNoURL) or benefits (GarveNoBenefitsURL) SSO
/// link that the dashboard tile opened.
/// </summary>
[QueryProperty(nameof(GarveNoURL), "GarveNoURL")]
[QueryProperty(nameof(GarveNoBenefitsURL), "GarveNoBenefitsURL")]
public partial class GarvenoRetirementPlanViewModel : ViewModelBase
{
    [ObservableProperty] private string _sSORedirectURL;

    public string GarveNoURL
    {
        set
        {
            Title = TextHelper.GetText("Retirement");
            SSORedirectURL = value;
        }
    }

    public string GarveNoBenefitsURL
    {
        set
        {
            Title = TextHelper.GetText("HealthAndBenefits");
            SSORedirectURL = value;
        }
    }
}
