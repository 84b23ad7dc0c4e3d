using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared;

namespace DralaVan.Modules.TimeCard.Views {
    public partial class TimeCardDetails : ContentPage {
        /// <summary>
        /// Builds the template for one labor code entry: its names label above a nested stack that
        /// lists that code's earnings, both bound against the entry's binding context.
        /// </summary>
        private static DataTemplate CreateLaborCodeTemplate() {
            return new DataTemplate(() => {
                var laborCodeNames = new Label();
                laborCodeNames.SetBinding(Label.TextProperty, nameof(LaborCodes.LaborCodeNames));

                var earnings = new VerticalStackLayout();
                // Sets only the items source, so the earnings render without an item template.
                earnings.SetBinding(BindableLayout.ItemsSourceProperty, nameof(LaborCodes.Earnings));

                return new VerticalStackLayout {
                    Children = { laborCodeNames, earnings }
                };
            });
        }
    }
}
