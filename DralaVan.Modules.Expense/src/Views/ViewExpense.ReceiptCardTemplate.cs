/*
 * Builds, in code, a receipt card: a white stack layout holding a borderless frame, and inside it
 * a grid that shows either the receipt image or a PDF icon beside the receipt's original name.
 * Every binding except the tap command resolves against the card's own binding context, using
 * property names of ReceiptImage. The tap command instead reaches the page's binding context.
 * LookupResource supplies colours and the converter, searching the page's resources before the
 * application's.
 */
#nullable disable
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Expense.Models;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.Expense.Views
{
    public partial class ViewExpense
    {
        /// <summary>
        /// Each call builds a fresh, independent tree, so no card shares controls with another.
        /// </summary>
        private object LoadReceiptTemplate()
        {
            var receipt = new StackLayout
            {
                AutomationId = "slExpenseReceipt",
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // A private name scope lets each card register "receipt" without clashing with names
            // on the page or in other cards.
            var nameScope = new NameScope();
            NameScope.SetNameScope(receipt, nameScope);
            ((INameScope)nameScope).RegisterName("receipt", receipt);
            if (receipt.StyleId == null)
                receipt.StyleId = "receipt";
            // If "White" is found in neither resource dictionary, LookupResource returns null and
            // the background is set to null.
            receipt.SetValue(VisualElement.BackgroundColorProperty, LookupResource("White"));

            var frame = new CustomFrame
            {
                Padding = new Thickness(0, 0, 5, 5),
                HasShadow = false
            };
            frame.SetValue(VisualElement.BackgroundColorProperty, LookupResource("White"));
            frame.SetValue(Microsoft.Maui.Controls.Frame.BorderColorProperty, LookupResource("White"));
            frame.SetValue(CustomFrame.CornerRadiusProperty, new CornerRadius(0));

            var tapGesture = new TapGestureRecognizer();
            // The source is the page, so the path walks to the page's BindingContext and its
            // ReceiptImageTapped command, not to the card's item.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ReceiptImageTapped", source: this));
            // The "." path passes the frame's own binding context, the receipt item, as the
            // command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            tapGesture.NumberOfTapsRequired = 1;
            frame.GestureRecognizers.Add(tapGesture);

            var grid = new Grid
            {
                Margin = new Thickness(0),
                ColumnSpacing = 0
            };
            grid.RowDefinitions.Add(new RowDefinition(GridLength.Star));
            grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            // Three columns: star, a fixed 3-unit gap, then star. The image sits in column 0 and
            // the text in column 2, so the two halves share the remaining width equally.
            grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(3, GridUnitType.Absolute)));
            grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

            var image = new Image
            {
                Aspect = Aspect.AspectFill,
                HeightRequest = 72,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 62
            };
            Grid.SetRow(image, 0);
            Grid.SetColumn(image, 0);
            // The image and the PDF icon occupy the same cell. IsPdf shows the icon, and its
            // inverse shows the image, so at most one of them is visible at a time.
            image.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ReceiptImage.IsPdf), converter: (IValueConverter)LookupResource("InverseBoolConverter")));
            image.SetBinding(Image.SourceProperty, new Binding(nameof(ReceiptImage.Image)));
            grid.Children.Add(image);

            var pdfIcon = new SvgCachedImage
            {
                Aspect = Aspect.AspectFill,
                HeightRequest = 72,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 62
            };
            Grid.SetRow(pdfIcon, 0);
            Grid.SetColumn(pdfIcon, 0);
            pdfIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ReceiptImage.IsPdf)));
            pdfIcon.SetValue(CachedImage.SourceProperty, new ImageResourceExtension { Source = "file_pdf.svg" }.ProvideValue(null));
            grid.Children.Add(pdfIcon);

            var descriptionColumn = new StackLayout();
            Grid.SetRow(descriptionColumn, 0);
            Grid.SetColumn(descriptionColumn, 2);

            var descriptionRow = new StackLayout
            {
                Padding = new Thickness(5, 0, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var description = new Label
            {
                AutomationId = "expenseDescription",
                FontSize = 18,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.FromArgb("#344955"),
                VerticalTextAlignment = TextAlignment.Center
            };
            description.SetBinding(Label.TextProperty, new Binding(nameof(ReceiptImage.OriginalName)));

            descriptionRow.Children.Add(description);
            descriptionColumn.Children.Add(descriptionRow);
            grid.Children.Add(descriptionColumn);
            // The tree is assembled inside-out: row, column, grid, frame, card.
            frame.Content = grid;
            receipt.Children.Add(frame);
            return receipt;
        }

        private object LookupResource(string key)
        {
            // Page-level resources take precedence over application resources for the same key. A
            // key found in neither gives null rather than an exception.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
