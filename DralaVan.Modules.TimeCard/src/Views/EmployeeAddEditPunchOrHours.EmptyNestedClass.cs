/*
 * Adds to the XAML-compiled EmployeeAddEditPunchOrHours page a private sealed nested class whose
 * only member is an empty constructor.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Services;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EmployeeAddEditPunchOrHours : ContentPage
{
    private sealed partial class cl
    {
        public cl ()
        {
            
        }
    }
}
