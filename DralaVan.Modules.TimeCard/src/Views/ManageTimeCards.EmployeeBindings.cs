/*
 * Binds two labels' text one-way to an employee pay-period review's formatted name and info, read
 * from whatever object sits in each label's BindingContext.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Maui.Extensions;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models;

namespace DralaVan.Modules.TimeCard.Views {
    public partial class ManageTimeCards : ContentView {
        static void BindEmployee(Label nameLabel, Label infoLabel) {
            // nameof keeps these path strings matching the property names, but the paths are still
            // resolved only at runtime.
            nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(EmployeePayPeriodReview.NameFormatted), BindingMode.OneWay));
            infoLabel.SetBinding(Label.TextProperty, new Binding(nameof(EmployeePayPeriodReview.FormatedEEInfo), BindingMode.OneWay));
        }
    }
}
