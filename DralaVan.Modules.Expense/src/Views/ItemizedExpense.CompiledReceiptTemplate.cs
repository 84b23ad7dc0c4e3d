/*
 * Builds in code the visual tree for one receipt row: a stack layout with its own name scope,
 * holding a shadowed frame whose three-column grid shows a receipt image or a PDF icon, the
 * receipt's name, and a delete icon. Row visuals bind to the row's item, while both tap commands
 * are read from the binding context of the element found under "itemizedExpense". Colours and the
 * inverse-bool converter come from FindResource, which searches parentValues before the
 * application resources.
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.Expense.Views;

public partial class ItemizedExpense
{
    private sealed partial class ReceiptRowTemplate
    {
        internal object LoadDataTemplate()
        {
            // Bindings below that use source: page read commands and IsViewExpense from the page's
            // binding context, not from the row item.
            var page = ((INameScope)_scope0).FindByName("itemizedExpense");
            // If the key is not found, the cast yields null and the bindings using it run with no
            // converter.
            var inverseBoolConverter = FindResource("InverseBoolConverter") as IValueConverter;

            var receipt = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                AutomationId = "slExpenseReceipt",
                StyleId = "receipt"
            };
            receipt.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
            // A fresh name scope per row lets every row register the same name "receipt" without
            // clashing with other rows.
            var nameScope = new NameScope();
            NameScope.SetNameScope(receipt, nameScope);
            ((INameScope)nameScope).RegisterName("receipt", receipt);

            var frame = new CustomFrame
            {
                AutomationId = "cfiamge",
                HasShadow = true,
                Padding = new Thickness(0, 5, 0, 5)
            };
            frame.SetValue(CustomFrame.CornerRadiusProperty, new CornerRadius(0));
            frame.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));

            var frameTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The frame tap sends the row's own binding context as the command parameter, so the
            // page's command knows which receipt was tapped.
            frameTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ReceiptImageTapped", source: page));
            frameTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            frame.GestureRecognizers.Add(frameTap);

            var grid = new Grid
            {
                Margin = new Thickness(0),
                ColumnSpacing = 0
            };
            // The star weights 2, 6.5 and 1.5 sum to 10, so the columns get 20%, 65% and 15% of
            // the width; a 300-unit row gives 60, 195 and 45.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6.5, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });

            var receiptImage = new Image
            {
                Aspect = Aspect.Fill,
                AutomationId = "IgReceiptImage",
                HeightRequest = 72,
                WidthRequest = 62,
                HorizontalOptions = LayoutOptions.Fill
            };
            receiptImage.SetBinding(Image.SourceProperty, "Image");
            // The bitmap and the PDF icon share cell (0,0); binding one to IsPdf and the other to
            // its inverse keeps only one visible.
            receiptImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPdf", converter: inverseBoolConverter));
            grid.Add(receiptImage, 0, 0);

            var pdfImage = new SvgCachedImage
            {
                Aspect = Aspect.Fill,
                AutomationId = "IgReceiptImageSvg",
                HeightRequest = 72,
                WidthRequest = 62,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            // The PDF icon's source is fixed, so every PDF receipt shows the same graphic.
            pdfImage.SetValue(CachedImage.SourceProperty, ((IMarkupExtension)new ImageResourceExtension { Source = "file_pdf.svg" }).ProvideValue(null));
            pdfImage.SetBinding(VisualElement.IsVisibleProperty, "IsPdf");
            grid.Add(pdfImage, 0, 0);

            var nameDescription = new StackLayout { AutomationId = "slNameDesc" };
            var nameLayout = new StackLayout
            {
                AutomationId = "slName",
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var expenseDescription = new Label
            {
                AutomationId = "expenseDescription",
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 18,
                TextColor = Color.FromArgb("#344955"),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            expenseDescription.SetBinding(Label.TextProperty, "OriginalName");
            // By default the label shows OriginalName; while IsNew matches "True" the trigger
            // switches the text to Name, and when it stops matching the setter is undone.
            var isNewTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsNew"),
                Value = "True"
            };
            isNewTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = new Binding("Name") });
            expenseDescription.Triggers.Add(isNewTrigger);

            nameLayout.Children.Add(expenseDescription);
            nameDescription.Children.Add(nameLayout);
            grid.Add(nameDescription, 1, 0);

            var deleteImage = new SvgCachedImage
            {
                AutomationId = "svgDeleteReceiptImage",
                WidthRequest = 15,
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 10, 0, 0)
            };
            // The delete icon's source is parsed from a plain string by the image library's
            // converter.
            deleteImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("delete_black"));
            // The delete icon is hidden when the page's IsViewExpense is true, so receipts cannot
            // be removed in view mode.
            deleteImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsViewExpense", converter: inverseBoolConverter, source: page));

            var deleteTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            deleteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteReceiptImageTapped", source: page));
            // Like the frame tap, the delete tap passes the row item to the page's delete command.
            deleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            deleteImage.GestureRecognizers.Add(deleteTap);
            grid.Add(deleteImage, 2, 0);

            frame.Content = grid;
            receipt.Children.Add(frame);
            return receipt;
        }

        /// <summary>
        /// Returns the first value stored under the key, or null if no source has it.
        /// </summary>
        private object FindResource(string key)
        {
            // Parents are searched in order, so a closer resource dictionary wins over the
            // application one.
            if (parentValues != null)
            {
                foreach (var parent in parentValues)
                {
                    // Providers whose resources were never created are skipped, so their Resources
                    // getter is not called.
                    if (parent is IResourcesProvider provider && provider.IsResourcesCreated && provider.Resources.TryGetValue(key, out var value))
                        return value;
                }
            }

            // Application.Current may be null, in which case only parent resources count.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;

            return null;
        }
    }
}
