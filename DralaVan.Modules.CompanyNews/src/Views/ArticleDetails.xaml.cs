using DralaVan.Modules.CompanyNews.ViewModels;

namespace DralaVan.Modules.CompanyNews.Views;

public partial class ArticleDetails : ContentPage
{
    public ArticleDetails(ArticleDetailsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
