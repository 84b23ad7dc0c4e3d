/*
 * Builds the attendees view from its XAML markup and makes the supplied view model its
 * data-binding source.
 */
using DralaVan.Shared.Controls;
using DralaVan.Modules.Expense.Extensions;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class Attendees
{
    AttendeesViewModel _vm;
    public Attendees(AttendeesViewModel vm)
    {
        InitializeComponent();

        BindingContext = vm;
        _vm = vm;
    }
}
