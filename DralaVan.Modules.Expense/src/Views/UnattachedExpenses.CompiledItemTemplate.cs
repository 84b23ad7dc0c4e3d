/*
 * Builds in code the view tree for one expense card. Its bindings read an ExpenseItem from the
 * inherited binding context, while the commands and the menu icon's visibility come from the
 * enclosing UnattachedExpenses page. A three-row grid holds the description with status icons, the
 * category, the date and price, and a menu icon. The grid is wrapped in two frames and a padded
 * stack layout. PageBinding and SetSvgSource are the shared helpers that create the page-level
 * bindings and load the SVG icons.
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Models;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Expense.Views;

public partial class UnattachedExpenses : ContentPage
{
    private sealed partial class ExpenseCardTemplate
    {
        /// <summary>
        /// Each call builds a new, separate set of controls, so no element is shared between cards.
        /// The relative binding paths resolve against whatever binding context the returned layout
        /// receives.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // row 0 col 0 col span 2 Description - Reimbursable, Receipt, Note icons
            var descriptionLabel = new Label
            {
                AutomationId = "expenseDescription",
                LineBreakMode = LineBreakMode.TailTruncation,
                FontAttributes = FontAttributes.None,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            descriptionLabel.SetBinding(Label.TextProperty, nameof(ExpenseItem.Description));
            // The style is applied as a dynamic resource keyed "H6", so the label picks up changes
            // to that resource at runtime instead of copying the style once.
            descriptionLabel.SetDynamicResource(VisualElement.StyleProperty, "H6");

            var receiptIcon = new SvgCachedImage
            {
                AutomationId = "svgReceiptAvilable",
                WidthRequest = 16.0,
                HeightRequest = 16.0
            };
            receiptIcon.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseItem.IsReceiptAvailable));
            SetSvgSource(receiptIcon, "receipt");

            var reimbursableIcon = new SvgCachedImage
            {
                AutomationId = "svgReimbursable",
                WidthRequest = 16.0,
                HeightRequest = 16.0
            };
            reimbursableIcon.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseItem.IsReimbursableExpense));
            SetSvgSource(reimbursableIcon, "non_reimbursable");

            var noteIcon = new SvgCachedImage
            {
                AutomationId = "svgNoteAvailable",
                WidthRequest = 16.0,
                HeightRequest = 16.0
            };
            noteIcon.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseItem.IsNoteAvailable));
            SetSvgSource(noteIcon, "note");

            var iconsLayout = new StackLayout
            {
                AutomationId = "slReceiptAvailable",
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Spacing = 8.0,
                Children = { receiptIcon, reimbursableIcon, noteIcon }
            };
            Grid.SetColumn(iconsLayout, 1);

            var descriptionLayout = new StackLayout
            {
                Spacing = 5.0,
                Orientation = StackOrientation.Horizontal,
                Children = { descriptionLabel, iconsLayout }
            };
            // No row is set, so the description row stays in row 0, spanning columns 0 and 1;
            // column 2 of that row stays empty.
            Grid.SetColumnSpan(descriptionLayout, 2);

            // row 1 col 0 col span 2 ExpenseItem Category Display Name
            var categoryLabel = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation,
                AutomationId = "expenseDescription",
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            categoryLabel.SetBinding(Label.TextProperty, "CategoryDisplayName");
            categoryLabel.SetDynamicResource(VisualElement.StyleProperty, "H4");
            Grid.SetRow(categoryLabel, 1);
            Grid.SetColumnSpan(categoryLabel, 2);

            // row 2 col 0 ExpenseItem Date Time
            var dateLabel = new Label
            {
                AutomationId = "lblExpenseDate",
                FontAttributes = FontAttributes.None,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            dateLabel.SetBinding(Label.TextProperty, "ExpenseDate");
            dateLabel.SetDynamicResource(VisualElement.StyleProperty, "H6");
            Grid.SetRow(dateLabel, 2);
            Grid.SetColumn(dateLabel, 0);

            // row 2 col 1 ExpenseItem Total Cost Currency
            object currencyConverter = null;
            // If there is no current application or no "currencyConverter" key, the out variable
            // stays null and the later "as IValueConverter" also yields null, so the price binding
            // then applies only its string format.
            Application.Current?.Resources.TryGetValue("currencyConverter", out currencyConverter);

            var priceLabel = new Label
            {
                AutomationId = "lblPrice"
            };
            // The format puts a dollar sign in front of the value, whether converted or raw. A
            // price shown as 12.50 becomes "$12.50", and the currency label in the same horizontal
            // layout follows it.
            priceLabel.SetBinding(Label.TextProperty, new Binding(nameof(ExpenseItem.Price), converter: currencyConverter as IValueConverter, stringFormat: "${0}"));
            priceLabel.SetDynamicResource(VisualElement.StyleProperty, "H6");

            var currencyLabel = new Label
            {
                AutomationId = "lblCurrency"
            };
            currencyLabel.SetBinding(Label.TextProperty, nameof(ExpenseItem.Currency));
            currencyLabel.SetDynamicResource(VisualElement.StyleProperty, "H6");

            var priceLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                AutomationId = "slPrice",
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Children = { priceLabel, currencyLabel }
            };
            Grid.SetRow(priceLayout, 2);
            Grid.SetColumn(priceLayout, 1);

            // row 1 col 2 edit / delete menu
            var editDeleteTap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // The "." path binds the parameter to the binding context itself, so the command
            // receives this card's expense item.
            editDeleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            // The item's context carries no commands, so the command is read from the page's view
            // model through the ancestor binding.
            editDeleteTap.SetBinding(TapGestureRecognizer.CommandProperty, PageBinding("BindingContext.EditDeleteCommand"));

            var menuIcon = new SvgCachedImage
            {
                Margin = new Thickness(5.0, 0.0, 0.0, 0.0),
                HorizontalOptions = LayoutOptions.End,
                AutomationId = "svgReceiptAvilable",
                WidthRequest = 20.0,
                HeightRequest = 20.0
            };
            // Visibility comes from the page's view model rather than from the item, so every
            // card's menu icon shows or hides together.
            menuIcon.SetBinding(VisualElement.IsVisibleProperty, PageBinding("BindingContext.IsAvailableExpenses"));
            SetSvgSource(menuIcon, "ico_kabob");
            menuIcon.GestureRecognizers.Add(editDeleteTap);
            Grid.SetRow(menuIcon, 1);
            Grid.SetColumn(menuIcon, 2);

            // Columns 0 and 1 split equally what is left after the auto column and the spacing.
            // For a grid 300 wide, the menu column takes 25 (20 icon plus 5 left margin). Two gaps
            // of 1 leave 273, so each star column gets 136.5.
            var grid = new Grid
            {
                ColumnSpacing = 1.0,
                RowSpacing = 8.0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(5.0, GridUnitType.Star) }, // col 0
                    new ColumnDefinition { Width = new GridLength(5.0, GridUnitType.Star) }, // col 1
                    new ColumnDefinition { Width = GridLength.Auto } // col 2
                },
                Children = { descriptionLayout, categoryLabel, dateLabel, priceLayout, menuIcon }
            };

            var cardTap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            cardTap.SetBinding(TapGestureRecognizer.CommandProperty, PageBinding("BindingContext.ViewExpenseCommand"));
            cardTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

            var customFrame = new CustomFrame
            {
                AutomationId = "cfViewExpense",
                HasShadow = false,
                Padding = new Thickness(10.0),
                Content = grid
            };
            // The corner radius is assigned through the bindable property directly and set to
            // zero, giving square corners.
            customFrame.SetValue(CustomFrame.CornerRadiusProperty, new CornerRadius(0.0));
            // The background is resolved from a resource keyed "White", so it follows any change
            // to that resource.
            customFrame.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
            customFrame.GestureRecognizers.Add(cardTap);

            // The outer frame has zero padding and no shadow, so the inner frame's 10-unit padding
            // alone sets the card's inner spacing.
            var frame = new Frame
            {
                Padding = new Thickness(0.0),
                AutomationId = "frViewExpense",
                HasShadow = false,
                Content = customFrame
            };

            var rowTap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // Uses the same command path and parameter as the card tap, so a tap on the outer
            // layout raises the same view action for this item.
            rowTap.SetBinding(TapGestureRecognizer.CommandProperty, PageBinding("BindingContext.ViewExpenseCommand"));
            rowTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

            // The 10-unit top and bottom padding separates consecutive cards vertically.
            var expense = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0.0, 10.0, 0.0, 10.0),
                AutomationId = "slExpenseName",
                Children = { frame }
            };
            expense.GestureRecognizers.Add(rowTap);

            return expense;
        }

        /// <summary>
        /// FindAncestor walks up the visual tree to the nearest UnattachedExpenses. The path is
        /// then evaluated on that page, so "BindingContext.X" reads the page's view model. Until
        /// the element sits under such a page, the binding has no source and the target keeps its
        /// default value.
        /// </summary>
        private static Binding PageBinding(string path)
        {
            return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(UnattachedExpenses)));
        }

        private static void SetSvgSource(SvgCachedImage image, string name)
        {
            // The icon name goes through FFImageLoading's image source converter, which turns a
            // string into an image source. The result is stored through
            // CachedImage.SourceProperty, which the SVG image uses as its source.
            image.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString(name));
        }
    }
}
