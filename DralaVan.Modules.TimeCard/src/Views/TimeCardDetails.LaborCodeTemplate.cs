/*
 * Builds the view for one labor-code item: a label showing its names, above a stack that lists its
 * earnings with the earning row template.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared;

namespace DralaVan.Modules.TimeCard.Views {
    public partial class TimeCardDetails : ContentPage {
        private static DataTemplate CreateLaborCodeTemplate() {
            // The factory runs each time the template is realized, so every item gets its own
            // controls and its own earning template.
            return new DataTemplate(() => {
                var laborCodeNames = new Label();
                // Binding paths resolve against the item's binding context.
                laborCodeNames.SetBinding(Label.TextProperty, nameof(LaborCodes.LaborCodeNames));

                var earnings = new VerticalStackLayout();
                // The earnings are listed with the earning row template.
                earnings.SetBinding(BindableLayout.ItemsSourceProperty, nameof(LaborCodes.Earnings));
                BindableLayout.SetItemTemplate(earnings, CreateEarningTemplate());

                return new VerticalStackLayout {
                    Children = { laborCodeNames, earnings }
                };
            });
        }
    }
}
