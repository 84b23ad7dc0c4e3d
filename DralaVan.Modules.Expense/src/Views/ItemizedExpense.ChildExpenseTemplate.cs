/*
 * Builds, in code, the list row template for the itemized-expense page, where each row shows one
 * child expense. Every call the template makes creates a fresh view tree, binds it to that row's
 * item, and wires taps to a command on the page's view model. Colours, styles and converters come
 * from FindTemplateResource, which checks the page's resource dictionary before the application's.
 * A named element on the page serves as the tap command's binding source, so the XAML must be
 * loaded before any row is created.
 */
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.Expense.Abstractions;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Expense.Views;

public partial class ItemizedExpense : ContentPage
{
    public ItemizedExpense()
    {
        // Loads the XAML-declared content and resources, which the row template's FindByName
        // lookup and page-level resource lookups depend on.
        InitializeComponent();
    }

    private DataTemplate CreateItemizedExpenseTemplate()
    {
        // This factory runs once per row the list creates, so no control or converter instance is
        // shared between rows.
        return new DataTemplate(() =>
        {
            var imageSourceConverter = new FFImageLoading.Maui.ImageSourceConverter();

            var expense = new StackLayout
            {
                StyleId = "expense",
                AutomationId = "slExpenseName",
                Padding = new Thickness(0, 10, 0, 10),
                Spacing = 5,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // If "Gray100" is in neither resource dictionary, null is assigned and the row has no
            // background colour.
            expense.SetValue(VisualElement.BackgroundColorProperty, FindTemplateResource("Gray100"));

            var tap = new TapGestureRecognizer();
            // The binding source is the page element named itemizedExpense, not the row item, so
            // the path reaches that element's view model rather than the expense item.
            tap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.EditItemizeChildCommand", source: FindByName("itemizedExpense")));
            // The "." path passes the whole row item as the parameter, so the command receives the
            // tapped child expense.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            tap.NumberOfTapsRequired = 1;
            expense.GestureRecognizers.Add(tap);

            var outerFrame = new Frame
            {
                Padding = new Thickness(0),
                HasShadow = false
            };

            // The first column is a fixed 5 units wide for the coloured side bar; the star column
            // takes all remaining width for the card.
            var frameGrid = new Grid
            {
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(5)),
                    new ColumnDefinition(GridLength.Star)
                }
            };

            var violationGrid = new Grid();
            Grid.SetRow(violationGrid, 0);
            Grid.SetColumn(violationGrid, 0);
            var violationBar = new BoxView();
            // Only the bar's colour varies per item, taken from PolicyViolationColour on the row
            // item.
            violationBar.SetBinding(VisualElement.BackgroundColorProperty, new Binding("PolicyViolationColour"));
            violationGrid.Children.Add(violationBar);
            frameGrid.Children.Add(violationGrid);

            var card = new CustomFrame
            {
                HasShadow = false,
                BackgroundColor = Colors.White,
                Padding = new Thickness(10)
            };
            Grid.SetRow(card, 0);
            Grid.SetColumn(card, 1);
            // Applied after construction so the card has square corners next to the side bar.
            card.SetValue(CustomFrame.CornerRadiusProperty, new CornerRadius(0));

            // Columns split remaining width 5:3 after the 1-unit spacing; for example, a
            // 321-unit-wide grid gives 320 units, so 200 go to the left column and 120 to the
            // right.
            var contentGrid = new Grid
            {
                ColumnSpacing = 1,
                RowSpacing = 8,
                Padding = new Thickness(0),
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(5, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(3, GridUnitType.Star))
                }
            };

            var categoryLabel = new Label
            {
                AutomationId = "CategoryDisplayName",
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(categoryLabel, 0);
            // Spanning both columns lets a long category name use the full row width in row 0.
            Grid.SetColumnSpan(categoryLabel, 2);
            categoryLabel.SetBinding(Label.TextProperty, new Binding("CategoryItem.DisplayName"));
            categoryLabel.SetValue(VisualElement.StyleProperty, FindTemplateResource("H3"));
            contentGrid.Children.Add(categoryLabel);

            var iconsLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            // Row is left at the default 0, so the icons share the top row with the category label
            // and are pushed right by EndAndExpand.
            Grid.SetColumn(iconsLayout, 1);
            Grid.SetColumnSpan(iconsLayout, 2);

            var imgAmountTasks = new SvgCachedImage
            {
                StyleId = "imgAmountTasks",
                AutomationId = "imgAmountTasks",
                WidthRequest = 20,
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = (ImageSource)imageSourceConverter.ConvertFromInvariantString("non_reimbursable")
            };
            // Visibility is bound to CompanyExpense through the converter found under
            // "InverseBoolConverter"; if that key is found nowhere, the binding has no converter.
            imgAmountTasks.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("CompanyExpense", converter: (IValueConverter)FindTemplateResource("InverseBoolConverter")));
            iconsLayout.Children.Add(imgAmountTasks);

            var imgNotesTasks = new SvgCachedImage
            {
                StyleId = "imgNotesTasks",
                AutomationId = "imgNotesTasks",
                WidthRequest = 20,
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = (ImageSource)imageSourceConverter.ConvertFromInvariantString("note")
            };
            imgNotesTasks.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsNoteAvailable"));
            iconsLayout.Children.Add(imgNotesTasks);

            var warningImage = new SvgCachedImage
            {
                AutomationId = "svgWarning",
                WidthRequest = 16,
                HeightRequest = 16,
                Source = (ImageSource)imageSourceConverter.ConvertFromInvariantString("warning_yellow")
            };
            // The warning and block icons are driven by separate flags, so both can show at once
            // if both are true.
            warningImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPolicyWarn"));
            iconsLayout.Children.Add(warningImage);

            var blockImage = new SvgCachedImage
            {
                AutomationId = "svgBlock",
                WidthRequest = 16,
                HeightRequest = 16,
                Source = (ImageSource)imageSourceConverter.ConvertFromInvariantString("exclamation_red")
            };
            blockImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPolicyBlock"));
            iconsLayout.Children.Add(blockImage);

            contentGrid.Children.Add(iconsLayout);

            var dateLabel = new Label
            {
                AutomationId = "lblExpenseDate",
                FontAttributes = FontAttributes.None,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            // Row 1 holds the date on the left (wider 5-star column) and the price on the right
            // (3-star column).
            Grid.SetRow(dateLabel, 1);
            Grid.SetColumn(dateLabel, 0);
            dateLabel.SetBinding(Label.TextProperty, new Binding("ExpenseDate"));
            dateLabel.SetValue(VisualElement.StyleProperty, FindTemplateResource("Body_Regular"));
            contentGrid.Children.Add(dateLabel);

            var priceLayout = new StackLayout
            {
                AutomationId = "slPriceCurren",
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRow(priceLayout, 1);
            Grid.SetColumn(priceLayout, 1);

            var priceLabel = new Label
            {
                AutomationId = "lblPriceItemize"
            };
            // The "$" prefix is applied after the converter, so whatever text the converter
            // returns is wrapped; a converted value of 12.50 displays as $12.50.
            priceLabel.SetBinding(Label.TextProperty,
                new Binding("Price",
                    converter: (IValueConverter)FindTemplateResource("currencyConverter"),
                    stringFormat: "${0}"));
            priceLabel.SetValue(VisualElement.StyleProperty, FindTemplateResource("H6"));
            priceLayout.Children.Add(priceLabel);

            var currencyLabel = new Label
            {
                AutomationId = "lblCurrencyItemize"
            };
            currencyLabel.SetBinding(Label.TextProperty, new Binding("Currency"));
            currencyLabel.SetValue(VisualElement.StyleProperty, FindTemplateResource("H6"));
            priceLayout.Children.Add(currencyLabel);

            contentGrid.Children.Add(priceLayout);

            card.Content = contentGrid;
            frameGrid.Children.Add(card);
            outerFrame.Content = frameGrid;
            expense.Children.Add(outerFrame);

            // ViewCell is the row type the list expects, so the whole stack is wrapped in one.
            var cell = new ViewCell { View = expense };

            var nameScope = new NameScope();
            // Only "expense", "imgAmountTasks" and "imgNotesTasks" are registered, so a name
            // lookup inside a row finds just these three elements.
            NameScope.SetNameScope(cell, nameScope);
            ((INameScope)nameScope).RegisterName("expense", expense);
            ((INameScope)nameScope).RegisterName("imgAmountTasks", imgAmountTasks);
            ((INameScope)nameScope).RegisterName("imgNotesTasks", imgNotesTasks);

            return cell;
        });
    }

    private object FindTemplateResource(string key)
    {
        // Page resources take precedence, so a key defined on both the page and the application
        // resolves to the page's value.
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        // Callers receive null for an unknown key and pass it on unchanged as a colour, style or
        // converter.
        return null;
    }
}
