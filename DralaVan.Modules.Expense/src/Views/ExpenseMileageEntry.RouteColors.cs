/*
 * Declares the page's shared route colors, one for one-way trips and one for return trips.
 */
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Services;

namespace DralaVan.Modules.Expense.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseMileageEntry : ContentPage
{
    /// <summary>
    /// These fields are static and not readonly, so reassigning one changes it for every instance.
    /// </summary>
    public static Color oneWayColor = Color.FromRgba("0063FF");
    public static Color returnColor = Color.FromRgba("003A96");
}
