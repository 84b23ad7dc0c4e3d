using Microsoft.Maui.Controls;

namespace DralaVan.Modules.TimeOff.Views;

public partial class ManageTimeOffDetail : ContentPage
{
}
