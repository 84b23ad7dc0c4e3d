/*
 * Builds the page's XAML controls, then binds them to the supplied view model.
 */
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class AddNewAttendee : ContentPage
{
  public AddNewAttendee(AddNewAttendeeViewModel vm)
  {
    InitializeComponent();
    BindingContext = vm;
  }
}
