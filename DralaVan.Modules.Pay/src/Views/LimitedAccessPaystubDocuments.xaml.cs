/*
 * Builds the page from its markup, then binds it to the view model passed to the constructor.
 */
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class LimitedAccessPaystubDocuments : ContentPage
{
    public LimitedAccessPaystubDocuments(LimitedAccessPaystubDocumentsViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
