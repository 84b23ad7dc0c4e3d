/*
 * A page bound to its view model that, each time it is navigated to, asks the view model to
 * refresh unless the view model's flag says to skip it.
 */
using DralaVan.Modules.OneOnOnes.ViewModels;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class OneOnOnes : ContentPage
{
    private readonly OneOnOnesViewModel _vm;

    public OneOnOnes(OneOnOnesViewModel viewModel)
    {
        InitializeComponent();
        CreateOneOnOneDataTemplate();
        // The view model is kept in _vm so OnNavigatedTo can read its flag.
        BindingContext = _vm = viewModel;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            await _vm.OnNavigatedTo();
        }
    }

    // The list query has no pages: every 1-on-1 comes in the first answer.
    private void LoadDataOnScroll(object sender, ItemVisibilityEventArgs e)
    {
    }
}
