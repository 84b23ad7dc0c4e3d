/*
 * Binds the page to its view model, loads another page of items when the last loaded item scrolls
 * into view and more remain, and reloads on navigation unless the view model opts out.
 */
using DralaVan.Modules.Recognition.ViewModels;

namespace DralaVan.Modules.Recognition.Views;

public partial class Recognitions : ContentPage
{
	private RecognitionsViewModel _vm;
	public Recognitions(RecognitionsViewModel vm)
	{
		InitializeComponent();
		BindingContext = vm;
		_vm = vm;
	}

	private void ScrollList(object sender, ItemVisibilityEventArgs e)
	{
		if(_vm.RecognitionsList != null)
		{
			// Paging triggers only on the final loaded item, and only while the loaded count is
			// below TotalCount.
			if (e.Item == _vm.RecognitionsList[(_vm.RecognitionsList.Count - 1)])
				if (_vm.RecognitionsList.Count < _vm.TotalCount)
				{
					_vm.LoadOnDemandDataAsync();
				}
		}
	}

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
		// A set flag keeps the existing list as it is.
		if(!_vm.DoNotRefreshOnBackNavigation)
			await _vm.OnNavigatedTo();
    }
}
