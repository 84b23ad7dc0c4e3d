/*
 * Builds the row template for one itemized expense, with every control bound by property name to
 * an ExpenseItem that the hosting list supplies as the binding context. Each read of the property
 * returns a new DataTemplate, and its factory builds a fresh three-column, three-row grid for each
 * row.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Views;

public partial class ItemizedExpense : ContentPage
{
    // Template for one itemized expense line
    DataTemplate ExpenseItemTemplate => new DataTemplate(() =>
    {
        // Column 0 is a fixed 4-unit strip for the policy bar, column 1 takes the remaining width,
        // and column 2 sizes to the price and currency text.
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(4) },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Auto }
            },
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto }
            },
            ColumnSpacing = 8,
            Padding = new Thickness(0, 6)
        };

        var policyBar = new Rectangle();
        policyBar.SetBinding(Shape.FillProperty, nameof(ExpenseItem.PolicyViolationColour));
        grid.Add(policyBar, 0, 0);
        // Spanning all three rows makes the coloured bar run the full height of the row.
        Grid.SetRowSpan(policyBar, 3);

        var categoryLabel = new Label { FontAttributes = FontAttributes.Bold };
        // The dotted path first resolves CategoryItem and then reads its DisplayName.
        categoryLabel.SetBinding(Label.TextProperty, $"{nameof(ExpenseItem.CategoryItem)}.{nameof(Category.DisplayName)}");
        grid.Add(categoryLabel, 1, 0);

        // Each indicator is shown or hidden by a bool property, so only the flags that apply
        // appear side by side.
        var indicators = new HorizontalStackLayout { Spacing = 4 };

        var companyExpenseIndicator = new Label { Text = "Company" };
        companyExpenseIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseItem.CompanyExpense));
        indicators.Add(companyExpenseIndicator);

        var noteIndicator = new Label { Text = "Note" };
        noteIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseItem.IsNoteAvailable));
        indicators.Add(noteIndicator);

        var policyWarnIndicator = new Label { Text = "Warning" };
        policyWarnIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseItem.IsPolicyWarn));
        indicators.Add(policyWarnIndicator);

        var policyBlockIndicator = new Label { Text = "Blocked" };
        policyBlockIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseItem.IsPolicyBlock));
        indicators.Add(policyBlockIndicator);

        grid.Add(indicators, 1, 1);

        var dateLabel = new Label();
        // No string format is given, so the date and the price display in the value's default text
        // form.
        dateLabel.SetBinding(Label.TextProperty, nameof(ExpenseItem.ExpenseDate));
        grid.Add(dateLabel, 1, 2);

        var priceLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
        priceLabel.SetBinding(Label.TextProperty, nameof(ExpenseItem.Price));
        // Price and currency stack right-aligned in rows 0 and 1, leaving row 2 of this column
        // empty.
        grid.Add(priceLabel, 2, 0);

        var currencyLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
        currencyLabel.SetBinding(Label.TextProperty, nameof(ExpenseItem.Currency));
        grid.Add(currencyLabel, 2, 1);

        return grid;
    });
}
