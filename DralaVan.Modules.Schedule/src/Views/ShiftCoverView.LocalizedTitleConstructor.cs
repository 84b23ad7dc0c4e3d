/*
 * Builds the page from its compiled XAML, then sets its title by passing the name of the Language
 * member EmployeeSchedule to LocalizationExtension.Localize.
 */
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;

using DralaVan.Shared.Localization;
using DralaVan.Shared.Mobile;
using DralaVan.Shared.Mobile.Extensions;
using DralaVan.Shared.Mobile.Pages;
using DralaVan.Shared.Mobile.ViewModels;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Modules.Schedule.Data.ZallariaSchedule;
using DralaVan.Modules.Schedule.Data.ZallariaSchedule.Services;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShiftCoverView : ContentPage
    {
        public ShiftCoverView()
        {
            InitializeComponent();

            // This runs after InitializeComponent, so the value replaces any Title that the XAML
            // markup sets.
            Title = LocalizationExtension.Localize(this, nameof(Language.EmployeeSchedule));
        }
    }
}
