/*
 * Builds the data template for group headers in this navigation page: each header is a single
 * 40-unit row grid whose wide second column holds a label showing the group's name. Automation IDs
 * on the grid and label are formed from the same name. The label's style is looked up under
 * "Body_Regular", first in the page's resources and then in the application's.
 */
namespace DralaVan.Modules.Dashboard.Views;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System.Runtime.CompilerServices;
using DralaVan.Modules.Dashboard.Extensions;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Helpers;
using System.Reactive.Linq;
using DralaVan.Shared.Models;
using DralaVan.Shared.Services;
using DralaVan.Shared.ViewModels;
using System.Reactive;

/// <summary>
/// Defines the <see cref="NavigationView" />
/// </summary>
[XamlCompilationAttribute(XamlCompilationOptions.Compile)]
public partial class NavigationView : ContentPage
{
    /// <summary>
    /// Builds the header template shown for each <see cref="MenuGroup" />.
    /// </summary>
    private DataTemplate CreateGroupHeaderTemplate()
    {
        // The factory runs once per header, so each group gets its own grid and label.
        return new DataTemplate(() =>
        {
            var gridHeader = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(new GridLength(40d)),
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(24d)),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(new GridLength(24d)),
                    new ColumnDefinition(new GridLength(16d)),
                },
            };
            // For a group named "Settings" this yields "gridHeader_Settings"; the label below
            // becomes "lbl_Settings".
            gridHeader.SetBinding(AutomationIdProperty, new Binding(nameof(MenuGroup.GroupName), stringFormat: "gridHeader_{0}"));

            var label = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
            };
            Grid.SetRow(label, 0);
            Grid.SetColumn(label, 1);
            label.SetBinding(AutomationIdProperty, new Binding(nameof(MenuGroup.GroupName), stringFormat: "lbl_{0}"));

            // Page resources win; the application is consulted only when the page lacks the key,
            // and with neither the label keeps its default style.
            if (Resources.TryGetValue("Body_Regular", out var style)
                || Application.Current?.Resources.TryGetValue("Body_Regular", out style) == true)
            {
                label.Style = style as Style;
            }

            // The path resolves against the header's binding context, so the text follows that
            // object's GroupName.
            label.SetBinding(Label.TextProperty, new Binding(nameof(MenuGroup.GroupName)));

            gridHeader.Children.Add(label);
            return gridHeader;
        });
    }
}
