/*
 * MAUI content view whose constructor only loads its XAML-defined layout.
 */
namespace DralaVan.Modules.Reviews.Views;

public partial class EmployeeProfile : global::Microsoft.Maui.Controls.ContentView
{
    public EmployeeProfile()
    {
        InitializeComponent();
    }
}
