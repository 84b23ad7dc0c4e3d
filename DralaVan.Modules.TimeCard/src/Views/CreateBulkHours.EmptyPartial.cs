using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Navigation;
using DralaVan.Shared.Resources;

namespace DralaVan.Modules.TimeCard.Views
{
    public partial class CreateBulkHours : ContentPage
    {
    }
}
