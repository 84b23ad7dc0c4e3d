/*
 * Content page whose XAML bindings resolve against the view model passed to its constructor.
 */
using DralaVan.Modules.CompanyNews.ViewModels;

namespace DralaVan.Modules.CompanyNews.Views;



public partial class CompanyNews : ContentPage
{
    public CompanyNews(CompanyNewsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
