/*
 * Builds the manage-employees time card view: its XAML markup is loaded in the constructor, and a
 * location service and a navigation service are fetched from the relation manager as each instance
 * is created. The navigation service is looked up with the manage-employees module relation key.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.ManageEmployees.Popups;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Modules.TimeOff.Enums;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utils.Locations;
using DralaVan.Shared.Utils.RelationService;

namespace DralaVan.Modules.ManageEmployees.Views
{
    [XamlFilePath("Views/ManageEmployeeTimeCard.xaml")]
    public partial class ManageEmployeeTimeCard : ContentView
    {
        /// <summary>
        /// Field initializers run before the constructor body, so both services are resolved before
        /// InitializeComponent builds the XAML tree.
        /// </summary>
        private readonly ILocationsService _locationsService = RelationManager.Instance.Resolve<ILocationsService>();
        /// <summary>
        /// Unlike the field above, this lookup goes through the static Get, passing arguments built
        /// from the module key.
        /// </summary>
        private readonly ICustomNavService _navService = RelationManager.Get<ICustomNavService>(RelationArgs.Create(ModuleRelationArgs.MANAGE_EMPLOYEE_MODULE_RELATION_KEY));

        public ManageEmployeeTimeCard()
        {
            // Loads the markup from the XAML file named in the attribute; elements declared there
            // exist only after this call.
            InitializeComponent();

            BindingContextChanged += (_, _) =>
            {
                if (BindingContext is TimeCardViewModel vm)
                { }
            };
        }
    }
}
