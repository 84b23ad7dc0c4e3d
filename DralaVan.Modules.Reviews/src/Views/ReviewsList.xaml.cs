using DralaVan.Modules.Reviews.ViewModels;

namespace DralaVan.Modules.Reviews.Views;

public partial class ReviewsList : ContentPage
{
    private readonly ReviewsListViewModel _vm;

    public ReviewsList(ReviewsListViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (!_vm.DoNotRefreshOnBackNavigation)
            await _vm.LoadAsync();
    }
}
