using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DralaVan.Modules.Pay.ViewModels
{
	/// <summary>
	/// Every paystub the Pay page loaded (kept on IAppUtil), searchable by date.
	/// </summary>
	public partial class AllPaystubsViewModel : ViewModelBase
	{
		readonly IAppUtil _appUtil;
		ObservableCollection<PayStubModel> _originalPaystubListItems;

		[ObservableProperty]
		ObservableCollection<PayStubModel> _paystubListItems;

		[ObservableProperty]
		bool _hasPayStubs;

		[ObservableProperty]
		RefreshObject _refreshObj;

		public ICommand SearchTextChangedCommand { get; }
		public ICommand NavigateCommand { get; }

		public AllPaystubsViewModel(IAppUtil appUtil)
		{
			_appUtil = appUtil;
			RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
			SearchTextChangedCommand = new Command<TextChangedEventArgs>(SearchTextChanging);
			NavigateCommand = new Command<PayStubModel>(async paystub =>
				await Shell.Current.GoToAsync("PayDetails", new Dictionary<string, object> { { "selectedPaystub", paystub } }));
			LoadData();
		}

		void LoadData()
		{
			_originalPaystubListItems = _appUtil.AllPaystubs;
			PaystubListItems = _originalPaystubListItems;
			HasPayStubs = PaystubListItems != null && PaystubListItems.Any();
			if (!HasPayStubs)
			{
				RefreshObj.IsNoRecordsTextVisible = false;
				RefreshObj.IsNoDataFound = true;
			}
		}

		void SearchTextChanging(TextChangedEventArgs e)
		{
			var searchText = e?.NewTextValue;
			if (!string.IsNullOrEmpty(searchText) && _originalPaystubListItems != null)
				PaystubListItems = new ObservableCollection<PayStubModel>(_originalPaystubListItems.Where(x => x.FormattedDate.ToLower().Contains(searchText.ToLower())));
			else
				PaystubListItems = _originalPaystubListItems;
		}
	}
}
