using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
namespace DralaVan.Modules.Reviews.Views;

[Microsoft.Maui.Controls.Xaml.XamlFilePath("Views/ReviewDetailsView.xaml")]
public partial class ReviewDetailsView : ContentPage
{
}
