/*
 * Builds the time-off content view from its compiled XAML markup.
 */
using DralaVan.Modules.ManageEmployees.ViewModels;

namespace DralaVan.Modules.ManageEmployees.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ManageEmployeeTimeOff : ContentView
{
    public ManageEmployeeTimeOff()
    {
        // XAML-declared elements exist only after this runs.
        InitializeComponent();
    }
}
