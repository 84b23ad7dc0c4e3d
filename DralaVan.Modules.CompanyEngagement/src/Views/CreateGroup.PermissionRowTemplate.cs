/*
 * Builds, in code, the visual for one permission row of the group-creation page: a switch and a
 * label side by side, bound to a permission item. The switch sends taps to a command on the page's
 * binding context and passes along the row's item. Its toggled state comes from the item's
 * IsAllowed, and the label text from its Name.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CreateGroup : ContentPage
{
    private sealed partial class PermissionRowTemplate
    {
        /// <summary>
        /// Returns a new StackLayout on each call, so every row gets its own controls.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // Both colors read the same resource, and `as` leaves a color null if that resource is
            // not a Color.
            var permissionSwitch = new DralaVan.Shared.Controls.CustomSwitch
            {
                Margin = new Thickness(5, 0, 0, 5),
                AutomationId = "PermissionSwitch",
                HorizontalOptions = LayoutOptions.End,
                OnTintColor = Application.Current.Resources["Blue400"] as Microsoft.Maui.Graphics.Color,
                TintColor = Application.Current.Resources["Blue400"] as Microsoft.Maui.Graphics.Color
            };
            // The row's binding context is its item, so the command is reached by binding to the
            // element named vwCreateGroup, found through pageNameScope, and reading that element's
            // BindingContext.
            permissionSwitch.SetBinding(CustomSwitch.CommandProperty,
                new Binding("BindingContext.PermissionSwitchCommand", source: pageNameScope.FindByName("vwCreateGroup")));
            // The "." path passes the whole item, so the command knows which permission was
            // switched.
            permissionSwitch.SetBinding(CustomSwitch.CommandParameterProperty, new Binding("."));
            permissionSwitch.SetBinding(Switch.IsToggledProperty, new Binding("IsAllowed"));

            var permissionLabel = new Microsoft.Maui.Controls.Label
            {
                Margin = new Thickness(0, 0, 0, 0),
                AutomationId = "lblPermission",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = Application.Current.Resources["Body_Regular"] as Microsoft.Maui.Controls.Style,
                VerticalTextAlignment = Microsoft.Maui.TextAlignment.Center
            };
            permissionLabel.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Binding("Name"));

            var permissionRow = new StackLayout
            {
                AutomationId = "PermissionSwitch",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 5,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            // The order of adding puts the switch before the label in the horizontal row.
            permissionRow.Children.Add(permissionSwitch);
            permissionRow.Children.Add(permissionLabel);
            return permissionRow;
        }
    }
}
