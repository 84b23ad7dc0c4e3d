/*
 * Builds, in code, the row view for one warning or violation message in the expense detail report.
 * The row is a grid with an icon in an auto-width first column and the message text in a
 * stretching second column. Each element binds to WarningViolationMessage properties through the
 * binding context, so the same tree serves every item. Resources such as the inverse converter and
 * the text style come from FindResource, which searches parentValues before the application's
 * resources.
 */
namespace DralaVan.Modules.Expense.Views;

using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using DralaVan.Modules.Expense.Enums;
using DralaVan.Modules.Expense.Extensions;
using DralaVan.Modules.Expense.Models;
using Telerik.Maui.Controls;
using static Telerik.Maui.Controls.RadBorder;

/// <summary>
/// Class for ExpenseDetailReport.
/// </summary>
public partial class ExpenseDetailReport : ContentPage
{
    private sealed partial class CompiledExpenseItemTemplate
    {
        internal object LoadDataTemplate()
        {
            // One converter instance turns both icon names into image sources for
            // CachedImage.SourceProperty.
            var imageSourceConverter = new FFImageLoading.Maui.ImageSourceConverter();

            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Padding = new Thickness(3),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                },
            };
            // The whole row is enabled only while IsBlockingViolation is true.
            grid.SetBinding(VisualElement.IsEnabledProperty, nameof(WarningViolationMessage.IsBlockingViolation));

            var warningImage = new SvgCachedImage
            {
                AutomationId = "svgWarning",
                WidthRequest = 16,
                HeightRequest = 16,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(3),
            };
            // InverseBoolConverter makes the yellow icon show only for non-blocking messages, the
            // opposite of blockingImage below.
            warningImage.SetBinding(
                VisualElement.IsVisibleProperty,
                new Binding(nameof(WarningViolationMessage.IsBlockingViolation), converter: (IValueConverter)FindResource("InverseBoolConverter")));
            warningImage.SetValue(CachedImage.SourceProperty, imageSourceConverter.ConvertFromInvariantString("warning_yellow"));
            grid.Add(warningImage, 0, 0);

            var blockingImage = new SvgCachedImage
            {
                AutomationId = "svgWarning",
                WidthRequest = 16,
                HeightRequest = 16,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(3),
            };
            blockingImage.SetBinding(VisualElement.IsVisibleProperty, nameof(WarningViolationMessage.IsBlockingViolation));
            blockingImage.SetValue(CachedImage.SourceProperty, imageSourceConverter.ConvertFromInvariantString("exclamation_red"));
            // Both icons share cell (0,0), and because their visibility bindings are opposites,
            // only one of them shows for a given IsBlockingViolation value.
            grid.Add(blockingImage, 0, 0);

            // The message text can wrap to up to ten lines in the star column beside the icon.
            var messageLabel = new Label
            {
                AutomationId = "lblWarning",
                MaxLines = 10,
                Style = (Style)FindResource("Body_Regular"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            messageLabel.SetBinding(Label.TextProperty, nameof(WarningViolationMessage.Message));
            grid.Add(messageLabel, 1, 0);

            return grid;
        }

        /// <summary>
        /// Returns the first match for key. Entries of parentValues are checked in order, and only
        /// VisualElement entries count. Next come the Application.Current resources. If nothing
        /// matches, it returns null, and the casts in LoadDataTemplate then yield a null converter
        /// or style.
        /// </summary>
        private object? FindResource(string key)
        {
            foreach (var parent in parentValues)
            {
                if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }
            }

            var application = Application.Current;
            if (application != null && application.Resources.TryGetValue(key, out var applicationValue))
            {
                return applicationValue;
            }

            return null;
        }
    }
}
