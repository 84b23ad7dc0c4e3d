/*
 * Page that receives its view model through the constructor, binds to it, and asks it to
 * initialize on each navigation to the page.
 */
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Controls;
using Microsoft.Maui.Primitives;

namespace DralaVan.Modules.Expense.Views;

/// <summary>
/// View for expense vendors
/// </summary>
public partial class ExpenseVendors : ContentPage
{
    private ExpenseVendors vmVendorPage;
    private StackLayout slSearchBack;
    private SearchEntry hdrSearchEntry;
    private FFImageLoading.Maui.SvgCachedImage hdrClearIcon;
    private BoxView headerPartition;
    private CollectionView lvSearchResults;

    public ExpenseVendors(ExpenseVendorsViewModel vm)
    {
        InitializeComponent();
        // OnNavigatedTo casts BindingContext back to this view model type, so replacing it with
        // another type throws InvalidCastException.
        BindingContext = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // Because the override is async void, navigation does not wait for Initialize to finish.
        await ((ExpenseVendorsViewModel)BindingContext).Initialize();
    }
}
