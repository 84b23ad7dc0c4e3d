using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Schedule.Views;

public partial class PickUpRequestDetailsView : ContentPage
{
}
