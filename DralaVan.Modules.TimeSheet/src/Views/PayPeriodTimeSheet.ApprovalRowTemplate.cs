/*
 * Builds the visual tree for one approval row in code: a one-row, two-column grid with a small
 * green check image on the left and a word-wrapped label on the right. The label's text is bound
 * to the approval text of whatever item becomes the row's binding context.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeSheet.Views;

public partial class PayPeriodTimeSheet
{
    private sealed partial class ApprovalRowTemplate
    {
        internal object LoadDataTemplate()
        {
            // Column stars 0.1 and 1 split the width about 9% to 91%, so the 15-unit check image
            // sits in a narrow leading column.
            var grid = new Grid
            {
                Padding = new Thickness(0, 0, 0, 10),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            // Giving each grid its own name scope keeps the label's registered name unique per
            // row.
            var nameScope = new NameScope();
            NameScope.SetNameScope(grid, nameScope);

            var image = new FFImageLoading.Maui.SvgCachedImage
            {
                AutomationId = "imgCheck",
                HeightRequest = 15,
                WidthRequest = 15,
                VerticalOptions = LayoutOptions.Center
            };
            image.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("check_green"));
            Grid.SetRow(image, 0);
            Grid.SetColumn(image, 0);
            grid.Children.Add(image);

            var approvedString = new Label
            {
                AutomationId = "ManagerApproval",
                LineBreakMode = LineBreakMode.WordWrap
            };
            ((INameScope)nameScope).RegisterName("lblFormattedApprovedString", approvedString);
            // StyleId falls back to the registered name only when none was set.
            if (approvedString.StyleId is null)
                approvedString.StyleId = "lblFormattedApprovedString";
            // The resource indexer throws if "Body_Regular" is absent from application resources.
            approvedString.Style = (Style)Application.Current.Resources["Body_Regular"];
            // The binding has no source, so it resolves against the inherited BindingContext.
            approvedString.SetBinding(Label.TextProperty, new Binding(nameof(TimeCardApprovalResponse.FormattedApprovalText)));
            Grid.SetRow(approvedString, 0);
            Grid.SetColumn(approvedString, 1);
            grid.Children.Add(approvedString);

            return grid;
        }
    }
}
