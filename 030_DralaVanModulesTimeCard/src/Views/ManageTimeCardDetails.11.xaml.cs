using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views
{
    public partial class ManageTimeCardDetails : ContentPage
    {
    }
}
