using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class SelectDropdownOptionsView : ContentPage
{
    private readonly SelectDropdownOptionsViewModel _vm;

    public SelectDropdownOptionsView(SelectDropdownOptionsViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.OnNavigatedTo();
    }

    private void SearchBar_TextChanged(object sender, TextChangedEventArgs e) => _vm.SearchTextChangedCommand.Execute(e);

    private void DropdownItems_RemainingItemsThresholdReached(object sender, EventArgs e) => _vm.LoadMoreItemsData();
}
