/*
 * Builds, in code rather than XAML, the row view for one warning message on the approver's expense
 * detail page. Each row is a single-row grid: two 16-unit SVG icons stacked in the first column
 * and a message label in the second. Icon visibility, the row's enabled state and the text all
 * bind to a WarningViolationMessage through the row's BindingContext. The style and converter come
 * from application-level resources.
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Views {

    public partial class ApproverExpenseDetail : ContentPage {

        private sealed partial class WarningMessageTemplate {
            /// <summary>The page the rows are built for.</summary>
            internal ApproverExpenseDetail root;

            /// <summary>
            /// Returns a new grid on every call, so rows share no view instances.
            /// </summary>
            internal object LoadDataTemplate() {
                var grid = new Grid {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Start,
                    Padding = new Thickness(3d)
                };
                // The whole row, its icons and label included, is enabled only while
                // IsBlockingViolation is true.
                grid.SetBinding(VisualElement.IsEnabledProperty, new Binding(nameof(WarningViolationMessage.IsBlockingViolation)));
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The Auto column sizes to the 16-unit icon plus its 3-unit margins. The Star
                // column gives the label all the remaining width.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var warningImage = new SvgCachedImage {
                    AutomationId = "svgWarning",
                    WidthRequest = 16d,
                    HeightRequest = 16d,
                    VerticalOptions = LayoutOptions.Start,
                    Margin = new Thickness(3d)
                };
                Grid.SetRow(warningImage, 0);
                Grid.SetColumn(warningImage, 0);
                // The yellow icon's visibility goes through the "InverseBoolConverter" resource;
                // if that key is missing, the converter is null and the raw flag is used.
                warningImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding(nameof(WarningViolationMessage.IsBlockingViolation),
                        converter: FindResource("InverseBoolConverter") as IValueConverter));
                warningImage.SetValue(CachedImage.SourceProperty,
                    new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("warning_yellow"));
                grid.Children.Add(warningImage);

                var blockingImage = new SvgCachedImage {
                    AutomationId = "svgWarning",
                    WidthRequest = 16d,
                    HeightRequest = 16d,
                    VerticalOptions = LayoutOptions.Start,
                    Margin = new Thickness(3d)
                };
                Grid.SetRow(blockingImage, 0);
                Grid.SetColumn(blockingImage, 0);
                // The red icon binds to the flag directly.
                blockingImage.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(WarningViolationMessage.IsBlockingViolation)));
                blockingImage.SetValue(CachedImage.SourceProperty,
                    new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("exclamation_red"));
                grid.Children.Add(blockingImage);

                // The label wraps to at most 10 lines. If "Body_Regular" is missing, or is not a
                // Style, Style stays null.
                var messageLabel = new Label {
                    AutomationId = "lblWarning",
                    MaxLines = 10,
                    Style = FindResource("Body_Regular") as Style,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(messageLabel, 0);
                Grid.SetColumn(messageLabel, 1);
                messageLabel.SetBinding(Label.TextProperty, new Binding(nameof(WarningViolationMessage.Message)));
                grid.Children.Add(messageLabel);

                return grid;
            }

            /// <summary>
            /// Searches only Application.Current resources, not the page's. Returns null when there
            /// is no current application or the key is absent.
            /// </summary>
            private static object FindResource(string key) {
                var resources = Application.Current?.Resources;
                if (resources != null && resources.TryGetValue(key, out var value))
                    return value;
                return null;
            }
        }
    }
}
