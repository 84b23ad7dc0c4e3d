/*
 * Lets the user pick one or more departments from a list passed in by navigation, narrowed by a
 * search box, and sends the picks back to the previous page. OnNavigatedTo builds the full list
 * and marks the items that arrive already selected. A search swaps the bound Departments
 * collection for a filtered copy that holds the same item objects, so a flag set through either
 * view also stays on the full list. Tapping an item toggles its flag. In single-select mode the
 * other flags are cleared and the page returns at once; in multi-select mode
 * SelectCompletedCommand returns every flagged item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.Schedule.ViewModels
{
	internal class SelectDepartmentViewModel : ViewModelBase
	{
		INavigationService _navigationService;
		ILogger _logger;
		IAppUtil _appUtil;

		private bool _isLoading;

		public RefreshObject _refreshObj;
		private bool _isRefreshing;
		/// <summary>
		/// Full list as received by navigation. The search filter reads from it and
		/// CompleteSelection returns from it, while Departments may hold a filtered copy.
		/// </summary>
		private ObservableCollection<IdNameModel> _departmentsOrigin;
		private ObservableCollection<IdNameModel> _departments;
		private bool _isSingleSelect;
		private int _searchDepartmentsCount;

		public DelegateCommand GoBackCommand { get; }
		public ICommand SelectDepartmentCommand { get; private set;}
		public ICommand SelectCompletedCommand { get; private set; }
		public ICommand RefreshCommand { get; }
		public ICommand SearchTextChangedCommand { get; set; }

		public bool IsLoading
		{
			get => _isLoading;
			set => SetProperty(ref _isLoading, value);
		}

		public RefreshObject RefreshObj
		{
			get => _refreshObj;
			set => SetProperty(ref _refreshObj, value);
		}

		public bool IsRefreshing
		{
			get => _isRefreshing;
			set => SetProperty(ref _isRefreshing, value);
		}

		public ObservableCollection<IdNameModel> Departments
		{
			get => _departments;
			set => SetProperty(ref _departments, value);
		}

		public bool IsSingleSelect
		{
			get => _isSingleSelect;
			set => SetProperty(ref _isSingleSelect, value);
		}

		/// <summary>
		/// Number of items shown: the full count after navigation, then the filtered count after
		/// each search.
		/// </summary>
		public int SearchDepartmentsCount
		{
			get => _searchDepartmentsCount;
			set => SetProperty(ref _searchDepartmentsCount, value);
		}

		public SelectDepartmentViewModel(INavigationService navigationService, ILogger logger, IAppUtil appUtil) : base(navigationService)
		{
			_navigationService = navigationService;
			_logger = logger;
			_appUtil = appUtil;

			GoBackCommand = new DelegateCommand(GoBack);
			SelectDepartmentCommand = new DelegateCommand<IdNameModel>(SelectDepartment);
			SelectCompletedCommand = new DelegateCommand(CompleteSelection);

			SearchTextChangedCommand = new Xamarin.Forms.Command<Xamarin.Forms.TextChangedEventArgs>(SearchTextChanging);

			RefreshObj = new RefreshObject
			{
				DataRefresh = false,
				IsNoRecordsTextVisible = true
			};
		}

		public override void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);

			var departmentsParam = parameters.GetValue<List<IdNameModel>>("departments");
			var selectedDepartmentParam = parameters.GetValue<ObservableCollection<IdNameModel>>("selectedDepartments");
			IsSingleSelect = parameters.GetValue<Boolean>("isSingleSelect");

			// The list stays unset unless both departments and selectedDepartments are passed;
			// isSingleSelect is read either way.
			if (departmentsParam != null && selectedDepartmentParam != null)
			{
				// Both fields point at one collection until the first non-empty search replaces
				// Departments.
				Departments = _departmentsOrigin = new ObservableCollection<IdNameModel>(departmentsParam);
				SearchDepartmentsCount = departmentsParam.Count;

				// Flags are copied onto this page's own items by matching Id, so an incoming item
				// with Id 7 and IsSelected true marks the list item with Id 7.
				foreach (var selectedLoc in selectedDepartmentParam)
				{
					Departments.FirstOrDefault(x => x.Id == selectedLoc.Id).IsSelected = selectedLoc.IsSelected;
				}
			}
		}

		void SearchTextChanging(object args)
		{
			if (args is Xamarin.Forms.TextChangedEventArgs e)
			{
				string searchText = e.NewTextValue;
				if (!string.IsNullOrEmpty(searchText) && _departmentsOrigin != null)
				{
					// Case-insensitive substring match on Name, so "sal" keeps "Sales" and
					// "Presales".
					Departments = new ObservableCollection<IdNameModel>((_departmentsOrigin.Where((d) => d.Name.ToLower().Contains(searchText.ToLower()))).ToList());
				}
				else
				{
					// Null or empty text restores the full list instance itself, not a copy.
					Departments = _departmentsOrigin;
				}
				SearchDepartmentsCount = Departments.Count;
			}
		}

		void SelectDepartment(IdNameModel selectedDepartments)
		{
			if (IsSingleSelect)
			{
				// The full list is cleared, so an item hidden by the filter is not returned with
				// the tapped one.
				foreach (var selectedDepart in _departmentsOrigin)
				{
					if (selectedDepart.IsSelected)
					{
						if (selectedDepart.Id != selectedDepartments.Id)
						{
							selectedDepart.IsSelected = false;
						}
					}
				}
				// If the tapped item was already selected, the loop above skips it and it flips to
				// false, so the page returns an empty selection.
				selectedDepartments.IsSelected = !selectedDepartments.IsSelected;
				CompleteSelection();
			}
			else
			{
				// Multi-select only toggles; nothing is sent back until SelectCompletedCommand
				// runs.
				selectedDepartments.IsSelected = !selectedDepartments.IsSelected;
			}
		}

		async void CompleteSelection()
		{
			// Reads the full list, so items selected but filtered out by the current
			// search are still returned.
			var selectedDepartment = _departmentsOrigin.Select(x => x).Where(x => x.IsSelected).ToList();

			// The previous page receives the picks as a List under the selectedDepartments key.
			var navParams = new NavigationParameters
			{
				{ "selectedDepartments", selectedDepartment }
			};

			await _navigationService.GoBackAsync(navParams);
		}

		private void GoBack()
		{
			// Navigates back without parameters, so the previous page gets no selectedDepartments
			// entry.
			_navigationService.GoBackAsync();
		}
	}
}
