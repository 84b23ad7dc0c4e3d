/*
 * Builds in code the visual row for one expense in the approver's detail list. Each row is a
 * coloured policy-violation strip beside a white card showing the description, three indicator
 * icons, the category, the date, and the price with its currency, all bound to the row item's
 * properties. Tapping the row sends the item to the page view model's ViewExpenseCommand. Styles,
 * colours and the converter are looked up in root's resources first, then the application's. root
 * must be assigned before LoadDataTemplate runs, because both the page lookup and the resource
 * lookup read it.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Expense.Views;

public partial class ApproverExpenseDetail : ContentPage
{
    private sealed partial class ExpenseItemTemplate
    {
        /// <summary>The page the rows are built for (their commands bind to its view model).</summary>
        internal ApproverExpenseDetail root;

        /// <summary>
        /// Each call creates a fresh, unshared element tree, so every row gets its own controls
        /// whose bindings resolve against that row's BindingContext.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var expense = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 10, 0, 10),
                Margin = new Thickness(16, 1, 16, 0),
                AutomationId = "slExpenseName"
            };

            // Each row gets its own name scope, so registering "expense" here cannot collide with
            // the same name in other rows or on the page.
            var templateScope = new NameScope();
            NameScope.SetNameScope(expense, templateScope);
            ((INameScope)templateScope).RegisterName("expense", expense);
            // Sets StyleId only when it has no value yet, so an existing StyleId is kept.
            if (expense.StyleId == null)
            {
                expense.StyleId = "expense";
            }

            // Searches the row's own scope first and then root's scope; if neither has the name,
            // root itself becomes the command source.
            var page = FindByName("approverExpesedetails", templateScope, NameScope.GetNameScope(root)) ?? root;

            // The same tap command is attached here and again on the inner card below, so both
            // elements respond to taps with the item as parameter.
            expense.GestureRecognizers.Add(CreateViewExpenseTap(page));

            var frame = new Frame
            {
                Padding = new Thickness(0),
                AutomationId = "frexpensetitle",
                HasShadow = false
            };

            var outerGrid = new Grid();
            // A fixed 5-unit column holds the violation strip, and the star column gives the card
            // all remaining width.
            outerGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(5)));
            outerGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

            var policyViolationGrid = new Grid();
            Grid.SetRow(policyViolationGrid, 0);
            Grid.SetColumn(policyViolationGrid, 0);

            var policyViolationBar = new BoxView();
            // The strip's colour comes from the item's PolicyViolationColour, so the row itself
            // needs no logic to pick it.
            policyViolationBar.SetBinding(VisualElement.BackgroundColorProperty, new Binding("PolicyViolationColour"));
            policyViolationGrid.Children.Add(policyViolationBar);
            outerGrid.Children.Add(policyViolationGrid);

            var viewExpenseFrame = new CustomFrame
            {
                AutomationId = "cfViewExpense",
                HasShadow = false,
                BackgroundColor = FindResource("White") as Color,
                Padding = new Thickness(10)
            };
            Grid.SetRow(viewExpenseFrame, 0);
            Grid.SetColumn(viewExpenseFrame, 1);
            // Set through the bindable property to force square corners on the custom frame.
            viewExpenseFrame.SetValue(CustomFrame.CornerRadiusProperty, new CornerRadius(0));
            viewExpenseFrame.GestureRecognizers.Add(CreateViewExpenseTap(page));

            var expenseTitleGrid = new Grid
            {
                ColumnSpacing = 1,
                AutomationId = "grexpensetitle",
                RowSpacing = 8
            };
            expenseTitleGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            expenseTitleGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            expenseTitleGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            // Splits the width 5:3 after the 1-unit column spacing, e.g. 320 wide gives 199.375
            // and 119.625.
            expenseTitleGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(5, GridUnitType.Star)));
            expenseTitleGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(3, GridUnitType.Star)));

            var titleLayout = new StackLayout
            {
                Spacing = 5,
                Orientation = StackOrientation.Horizontal
            };
            // Spans both columns so the title and the icons share one line; the title truncates at
            // the tail to leave room for the icons.
            Grid.SetColumnSpan(titleLayout, 2);

            var titleLabel = new Label
            {
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                AutomationId = "lblexpenseTitle",
                Style = FindResource("H6") as Style,
                FontAttributes = FontAttributes.None,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("Description"));
            titleLayout.Children.Add(titleLabel);

            var iconsLayout = new StackLayout
            {
                AutomationId = "slnonreimbersable",
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Spacing = 8
            };
            Grid.SetColumn(iconsLayout, 1);

            // Each icon is shown or hidden by its own boolean path on the item, so any combination
            // of the three can appear.
            iconsLayout.Children.Add(CreateIcon("svgreceipt", "IsReceiptAvailable", "receipt"));
            iconsLayout.Children.Add(CreateIcon("svgreimbersable", "IsReimbursableExpense", "non_reimbursable"));
            iconsLayout.Children.Add(CreateIcon("svgnonreimbersable", "IsNoteAvailable", "note"));

            titleLayout.Children.Add(iconsLayout);
            expenseTitleGrid.Children.Add(titleLayout);

            var categoryLabel = new Label
            {
                AutomationId = "expenseDescription",
                Style = FindResource("H4") as Style,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(categoryLabel, 1);
            Grid.SetColumnSpan(categoryLabel, 2);
            categoryLabel.SetBinding(Label.TextProperty, new Binding("CategoryDisplayName"));
            expenseTitleGrid.Children.Add(categoryLabel);

            var dateLabel = new Label
            {
                AutomationId = "lblexpensedate",
                Style = FindResource("H6") as Style,
                FontAttributes = FontAttributes.None,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(dateLabel, 2);
            Grid.SetColumn(dateLabel, 0);
            // OneWay because the row only displays the date and never writes it back.
            dateLabel.SetBinding(Label.TextProperty, new Binding("ExpenseDate", BindingMode.OneWay));
            expenseTitleGrid.Children.Add(dateLabel);

            var priceLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                AutomationId = "slcurrencyconvert",
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRow(priceLayout, 2);
            Grid.SetColumn(priceLayout, 1);

            var priceLabel = new Label
            {
                AutomationId = "lblprice",
                Style = FindResource("H6") as Style
            };
            // The converter runs first and its result is placed into "${0}". If the
            // "currencyConverter" resource is missing, the as-cast yields null and the raw Price
            // is formatted instead.
            priceLabel.SetBinding(Label.TextProperty, new Binding("Price", converter: FindResource("currencyConverter") as IValueConverter, stringFormat: "${0}"));
            priceLayout.Children.Add(priceLabel);

            var currencyLabel = new Label
            {
                AutomationId = "lblpricecurrency",
                Style = FindResource("H6") as Style
            };
            currencyLabel.SetBinding(Label.TextProperty, new Binding("Currency"));
            priceLayout.Children.Add(currencyLabel);

            expenseTitleGrid.Children.Add(priceLayout);

            viewExpenseFrame.Content = expenseTitleGrid;
            outerGrid.Children.Add(viewExpenseFrame);
            frame.Content = outerGrid;
            expense.Children.Add(frame);

            return expense;
        }

        /// <summary>
        /// The command is read through the page's BindingContext, so it follows later changes to
        /// the page's view model. The "." path passes the row's own item as the parameter.
        /// </summary>
        private static TapGestureRecognizer CreateViewExpenseTap(object page)
        {
            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ViewExpenseCommand", source: page));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            return tap;
        }

        /// <summary>
        /// Icons are fixed at 16×16, and visibility comes entirely from the binding path.
        /// </summary>
        private static FFImageLoading.Maui.SvgCachedImage CreateIcon(string automationId, string visibilityPath, string source)
        {
            var icon = new FFImageLoading.Maui.SvgCachedImage
            {
                WidthRequest = 16,
                HeightRequest = 16,
                AutomationId = automationId
            };
            icon.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath));
            // The source string is turned into an image source by the library's converter using
            // invariant culture.
            icon.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString(source));
            return icon;
        }

        /// <summary>
        /// Scopes are tried in the given order and null scopes are skipped. The first non-null
        /// match wins; null means no scope knows the name.
        /// </summary>
        private static object FindByName(string name, params INameScope[] scopes)
        {
            foreach (var scope in scopes)
            {
                var found = scope?.FindByName(name);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Only root's own Resources are checked before the application dictionary. A key found in
        /// neither returns null, which callers' as-casts turn into a null Style or Color.
        /// </summary>
        private object FindResource(string key)
        {
            foreach (var parent in new object[] { root })
            {
                if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }
            }

            // Application.Current may be null, for example before an app exists; in that case the
            // lookup returns null.
            var resources = Application.Current?.Resources;
            if (resources != null && resources.TryGetValue(key, out var appValue))
            {
                return appValue;
            }

            return null;
        }
    }
}
