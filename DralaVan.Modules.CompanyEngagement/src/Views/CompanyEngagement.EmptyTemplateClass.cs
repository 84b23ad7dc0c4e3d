using Microsoft.Maui.Controls;

namespace DralaVan.Modules.CompanyEngagement.Views
{
    public partial class CompanyEngagement : ContentPage
    {
        private sealed partial class br
        {
        }
    }
}
