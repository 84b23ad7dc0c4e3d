using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
[XamlFilePath("Views/EmployeeAddEditPunchOrHours.xaml")]
public partial class EmployeeAddEditPunchOrHours : ContentPage
{
}
