/*
 * Builds the data template for one violation message row, bound to a WarningViolationMessage item.
 * The row has an icon column and a wrapping text column, and the item's IsBlockingViolation flag
 * picks the icon and turns the text red.
 */
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Views;

public partial class AddExpenseItem : ContentPage
{
    private static DataTemplate CreateViolationMessageTemplate()
    {
        // The factory runs once for each item that is shown, so every row gets its own controls
        // and bindings.
        return new DataTemplate(() =>
        {
            var blockingIcon = new Image
            {
                Source = "error.png",
                WidthRequest = 16,
                HeightRequest = 16,
                VerticalOptions = LayoutOptions.Center
            };
            blockingIcon.SetBinding(IsVisibleProperty, new Binding(nameof(WarningViolationMessage.IsBlockingViolation)));

            var warningIcon = new Image
            {
                Source = "warning.png",
                WidthRequest = 16,
                HeightRequest = 16,
                VerticalOptions = LayoutOptions.Center
            };
            // The inverted flag shows the warning icon only when the item is not blocking, so only
            // one of the two icons stacked in cell (0,0) is visible.
            warningIcon.SetBinding(IsVisibleProperty, new Binding(nameof(WarningViolationMessage.IsBlockingViolation), converter: new InvertedBoolConverter()));

            var messageLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.WordWrap
            };
            messageLabel.SetBinding(Label.TextProperty, new Binding(nameof(WarningViolationMessage.Message)));

            // While the flag is true the label text is red; when it turns false the setter is
            // undone and the default colour returns.
            var blockingTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding(nameof(WarningViolationMessage.IsBlockingViolation)),
                Value = true
            };
            blockingTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Colors.Red });
            messageLabel.Triggers.Add(blockingTrigger);

            // The Auto column fits the 16-unit icon and the Star column takes the rest of the
            // width, which gives the label a fixed width to wrap in.
            var row = new Grid
            {
                ColumnSpacing = 8,
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            row.Add(blockingIcon, 0, 0);
            row.Add(warningIcon, 0, 0);
            row.Add(messageLabel, 1, 0);

            return row;
        });
    }
}
