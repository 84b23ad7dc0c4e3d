/*
 * Builds the row template for a receipts list: each row is a swipe view around a three-column grid
 * showing a thumbnail or PDF icon, the receipt name and date, and a "..." button. The three
 * commands are shared by every row, and each gets the row's bound item as its parameter, so the
 * handlers know which receipt was acted on.
 */
namespace DralaVan.Modules.Expense.Views;

using System.Windows.Input;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Models;

public partial class MyReceipts : ContentPage
{
    // Item layout for a single receipt in the receipts list.
    private static DataTemplate CreateReceiptItemTemplate(ICommand openCommand, ICommand deleteCommand, ICommand moreCommand)
    {
        // The factory runs once for each row the list creates, so every row gets its own views.
        return new DataTemplate(() =>
        {
            var deleteItem = new SwipeItem { Text = "Delete", Command = deleteCommand };
            // Binding "." passes the whole bound item rather than one of its properties.
            deleteItem.SetBinding(SwipeItem.CommandParameterProperty, new Binding("."));

            var openTap = new TapGestureRecognizer { Command = openCommand };
            openTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var pdfIcon = new Image { Source = "pdf_icon.png", HeightRequest = 48, WidthRequest = 48 };
            // The icon and the thumbnail share cell (0,0), so exactly one is shown: IsPdf true
            // shows the icon, and the inverted converter hides the image.
            pdfIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ReceiptImage.IsPdf)));

            var receiptImage = new Image { Aspect = Aspect.AspectFill, HeightRequest = 48, WidthRequest = 48 };
            receiptImage.SetBinding(Image.SourceProperty, new Binding(nameof(ReceiptImage.ImageReceipt)));
            receiptImage.SetBinding(VisualElement.IsVisibleProperty,
                new Binding(nameof(ReceiptImage.IsPdf), converter: new InvertedBoolConverter()));

            // Tail truncation keeps a long name in the star column, so the "..." button is not
            // pushed out of view.
            var nameLabel = new Label { FontAttributes = FontAttributes.Bold, LineBreakMode = LineBreakMode.TailTruncation };
            nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(ReceiptImage.OriginalName)));

            var dateLabel = new Label { FontSize = 12 };
            dateLabel.SetBinding(Label.TextProperty, new Binding(nameof(ReceiptImage.ReceiptDate)));

            var moreButton = new Button { Text = "...", Command = moreCommand };
            moreButton.SetBinding(Button.CommandParameterProperty, new Binding("."));

            var texts = new VerticalStackLayout { VerticalOptions = LayoutOptions.Center };
            texts.Children.Add(nameLabel);
            texts.Children.Add(dateLabel);

            // Auto columns size to the 48-unit image and the button, and the star column takes the
            // remaining width.
            var grid = new Grid
            {
                Padding = 8,
                ColumnSpacing = 8,
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto)
                }
            };
            // A tap anywhere on the row runs the open command.
            grid.GestureRecognizers.Add(openTap);
            grid.Add(pdfIcon, 0, 0);
            grid.Add(receiptImage, 0, 0);
            grid.Add(texts, 1, 0);
            grid.Add(moreButton, 2, 0);

            var swipeView = new SwipeView { Content = grid };
            // Swiping the row reveals Delete on the right side.
            swipeView.RightItems.Add(deleteItem);
            return swipeView;
        });
    }
}
