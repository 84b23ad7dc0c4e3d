using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeCard.Models;

namespace DralaVan.Modules.TimeCard.Views;
[XamlFilePath("Views/CreateUniqueBulkPunches.xaml")]
public partial class CreateUniqueBulkPunches : ContentPage
{
}
