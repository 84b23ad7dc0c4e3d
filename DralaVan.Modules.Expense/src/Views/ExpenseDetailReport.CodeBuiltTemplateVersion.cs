/*
 * Builds the row template for the expense items of a detail report page in code, and routes each
 * row's Edit, Copy and Delete buttons to the report view model. Each row is a Grid whose children
 * bind to an ExpenseItem. A TapGestureRecognizer on that grid holds the item itself as its
 * CommandParameter. The button handlers start from the clicked button, take the Grid returned by
 * GetParentWithBindingContext and read the item back from that recognizer. The page also calls
 * AttachLocalisation on every appearance, and can reassign policy colours on the items held by the
 * excluded-policies view model.
 */
using System;
using System.Linq;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Expense.Views
{
    public partial class ExpenseDetailReport : ContentPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            AttachLocalisation();
        }

        protected DataTemplate CreateExpenseItemTemplate()
        {
            // The factory runs for each row that gets realized, so every row gets its own grid,
            // labels and button handler subscriptions.
            return new DataTemplate(() =>
            {
                // Column 0 is a fixed 6-unit strip for the policy colour, column 1 takes the
                // remaining width for text, and column 2 sizes to the amount and buttons. The four
                // auto-height rows hold category, date, description and indicators.
                var grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(6) },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto }
                    }
                };

                var tapGesture = new TapGestureRecognizer();
                // Path "." binds the row's whole BindingContext, the ExpenseItem, into
                // CommandParameter. No Command is set here, so the recognizer serves as the place
                // the button handlers read the item from.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                grid.GestureRecognizers.Add(tapGesture);

                var policyColour = new BoxView();
                policyColour.SetBinding(BoxView.ColorProperty, nameof(ExpenseItem.PolicyViolationColour));
                grid.Add(policyColour, 0, 0);
                // Spanning all four rows makes the colour strip run the full height of the row.
                Grid.SetRowSpan(policyColour, 4);

                var category = new Label();
                category.SetBinding(Label.TextProperty, nameof(ExpenseItem.CategoryDisplayName));
                grid.Add(category, 1, 0);

                var date = new Label();
                date.SetBinding(Label.TextProperty, nameof(ExpenseItem.ExpenseDate));
                grid.Add(date, 1, 1);

                var description = new Label();
                description.SetBinding(Label.TextProperty, nameof(ExpenseItem.Description));
                grid.Add(description, 1, 2);

                var amount = new HorizontalStackLayout { Spacing = 4 };
                var price = new Label();
                // N2 shows the price with group separators and two decimals; for example, 1234.5
                // shows as 1,234.50 under an en-US culture.
                price.SetBinding(Label.TextProperty, nameof(ExpenseItem.Price), stringFormat: "{0:N2}");
                var currency = new Label();
                currency.SetBinding(Label.TextProperty, nameof(ExpenseItem.Currency));
                amount.Add(price);
                amount.Add(currency);
                grid.Add(amount, 2, 0);

                var indicators = new HorizontalStackLayout { Spacing = 4 };
                var receipt = new Label { Text = "Receipt" };
                // Each indicator has fixed text and shows only while its boolean property is true,
                // so a row can show any mix, from none to all five.
                receipt.SetBinding(IsVisibleProperty, nameof(ExpenseItem.IsReceiptAvailable));
                var reimbursable = new Label { Text = "Reimbursable" };
                reimbursable.SetBinding(IsVisibleProperty, nameof(ExpenseItem.IsReimbursableExpense));
                var note = new Label { Text = "Note" };
                note.SetBinding(IsVisibleProperty, nameof(ExpenseItem.IsNoteAvailable));
                var policyWarn = new Label { Text = "Warning" };
                policyWarn.SetBinding(IsVisibleProperty, nameof(ExpenseItem.IsPolicyWarn));
                var policyBlock = new Label { Text = "Blocked" };
                policyBlock.SetBinding(IsVisibleProperty, nameof(ExpenseItem.IsPolicyBlock));
                indicators.Add(receipt);
                indicators.Add(reimbursable);
                indicators.Add(note);
                indicators.Add(policyWarn);
                indicators.Add(policyBlock);
                grid.Add(indicators, 1, 3);

                var actions = new HorizontalStackLayout { Spacing = 4 };
                // The whole button group hides when the item is not editable, so the three buttons
                // appear or vanish together.
                actions.SetBinding(IsVisibleProperty, nameof(ExpenseItem.IsExpenseItemEditable));
                var editButton = new Button { Text = "Edit" };
                editButton.Clicked += OnEditClick;
                var copyButton = new Button { Text = "Copy" };
                copyButton.Clicked += OnCopyClicked;
                var deleteButton = new Button { Text = "Delete" };
                deleteButton.Clicked += OnDeleteClick;
                actions.Add(editButton);
                actions.Add(copyButton);
                actions.Add(deleteButton);
                grid.Add(actions, 2, 3);

                return grid;
            });
        }

        private void DisplayPolicyColour()
        {
            // If ExpenseDetails is null, the null-conditional yields null and the method returns
            // early. Otherwise only items whose colour is already non-null are collected, and
            // ToList snapshots them before the loop.
            var itemStatuses = _excludedPoliciesVm.ExpenseDetails?.ExpenseItems.Where(x => x.PolicyViolationColour != null).ToList();
            if (itemStatuses == null) return;

            foreach (var item in itemStatuses)
            {
                item.PolicyViolationColour = item.PolicyViolationColour;
            }
        }

        void OnCopyClicked(object sender, EventArgs e)
        {
            // Takes the first TapGestureRecognizer on the grid found from the button. If there is
            // none, or its parameter is not an ExpenseItem, null is passed on.
            var expenseItemToEdit = ((TapGestureRecognizer)((Element)sender).GetParentWithBindingContext<Grid>().GestureRecognizers.FirstOrDefault(x => x.GetType() == typeof(TapGestureRecognizer)))?.CommandParameter as ExpenseItem;

            // Copy and Edit share one view-model call and differ only in this flag: false here,
            // true for Edit.
            _expenseDetailedReportVm.GoToExpenseItemEditCommandAsync(expenseItemToEdit, false);
        }

        void OnEditClick(object sender, EventArgs e)
        {
            var expenseItemToEdit = ((TapGestureRecognizer)((Element)sender).GetParentWithBindingContext<Grid>().GestureRecognizers.FirstOrDefault(x => x.GetType() == typeof(TapGestureRecognizer)))?.CommandParameter as ExpenseItem;

            _expenseDetailedReportVm.GoToExpenseItemEditCommandAsync(expenseItemToEdit, true);
        }

        void OnDeleteClick(object sender, EventArgs e)
        {
            // Recovers the row's item the same way as Copy and Edit.
            var expenseItem = ((TapGestureRecognizer)((Element)sender).GetParentWithBindingContext<Grid>().GestureRecognizers.FirstOrDefault(x => x.GetType() == typeof(TapGestureRecognizer)))?.CommandParameter as ExpenseItem;

            // Deletion goes through ConfirmDelete rather than removing the item directly.
            _expenseDetailedReportVm.ConfirmDelete(expenseItem);
        }
    }
}
