/*
 * Lets the user pick locations from a list passed in by the calling page, and returns the picks to
 * that page. OnNavigatedTo must run first: it stores the full list in _locationsOrigin and copies
 * the incoming ticks onto it. The search command then swaps Locations between that full list and
 * filtered copies. Tapping an item toggles its IsSelected flag; in single-select mode the tap also
 * clears the other ticks and returns at once. CompleteSelection reads ticks from the full list and
 * goes back, passing the ticked items as the result.
 */
using Prism.Commands;
using Prism.Navigation;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace DralaVan.Modules.Schedule.ViewModels
{
    internal class SelectLocationViewModel : ViewModelBase
    {
        #region Fields

        private INavigationService _navigationService;
        private ILogger _logger;
        private IAppUtil _appUtil;

        private bool _isLoading;
        private bool _isRefreshing;
        /// <summary>
        /// Full unfiltered list, set only in OnNavigatedTo. Filtered copies hold the same
        /// IdNameModel objects, so a tick made while a filter is active also changes the item in
        /// this list.
        /// </summary>
        private ObservableCollection<IdNameModel> _locationsOrigin;
        private ObservableCollection<IdNameModel> _locations;
        /// <summary>
        /// Number of rows currently shown. It is updated on navigation and after each search.
        /// </summary>
        private int _searchLocationsCount;
        private bool _isSingleSelect;

        #endregion

        #region Properties

        #region Commands
        public DelegateCommand GoBackCommand { get; }
        public ICommand SelectLocationCommand { get; private set; }
        public ICommand SelectCompletedCommand { get; private set; }
        public ICommand RefreshCommand { get; }
        public ICommand SearchTextChangedCommand { get; set; }
        #endregion

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public RefreshObject _refreshObj;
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

        public ObservableCollection<IdNameModel> Locations
        {
            get => _locations;
            set => SetProperty(ref _locations, value);
        }

        public int SearchLocationsCount
        {
            get => _searchLocationsCount;
            set => SetProperty(ref _searchLocationsCount, value);
        }
        public bool IsSingleSelect
        {
            get => _isSingleSelect;
            set => SetProperty(ref _isSingleSelect, value);
        }
        #endregion

        #region Constructor

        public SelectLocationViewModel(INavigationService navigationService, ILogger logger, IAppUtil appUtil) : base(navigationService)
        {
            _navigationService = navigationService;
            _logger = logger;
            _appUtil = appUtil;

            GoBackCommand = new DelegateCommand(GoBack);
            // The can-execute delegate returns true, so the command is always enabled.
            SelectLocationCommand = new DelegateCommand<IdNameModel>(SelectLocation, (IdNameModel arg) => true);
            SelectCompletedCommand = new DelegateCommand(CompleteSelection);
            SearchTextChangedCommand = new Command<TextChangedEventArgs>(SearchTextChanging);
            RefreshObj = new RefreshObject()
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };
        }

        #endregion

        #region Methods
        /// <summary>
        /// Search is a case-insensitive substring match on Name. For example, "ma" matches both
        /// "Main St" and "Ramada". Arguments that are not TextChangedEventArgs are ignored.
        /// </summary>
        private void SearchTextChanging(object args)
        {
            if (args is TextChangedEventArgs)
            {
                string searchText = ((TextChangedEventArgs)args).NewTextValue;

                if (!String.IsNullOrEmpty(searchText) && _locationsOrigin != null)
                {
                    // Each text change builds a new collection and replaces the bound one, so the
                    // view rebinds on every keystroke.
                    Locations = new ObservableCollection<IdNameModel>(this._locationsOrigin.Where(e => e.Name.ToLower().Contains(searchText.ToLower())).ToList());
                }
                else
                {
                    // Null or empty text restores the original instance itself, not a copy of it.
                    Locations = _locationsOrigin;
                }

                this.SearchLocationsCount = Locations.Count;
            }

        }

        /// <summary>
        /// Reads "locations", "selectedLocations" and "isSingleSelect". IsSingleSelect is always
        /// set, but the lists are loaded only when both are non-null.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            List<IdNameModel> locations = parameters.GetValue<List<IdNameModel>>("locations");
            ObservableCollection<IdNameModel> selectedLocations = parameters.GetValue<ObservableCollection<IdNameModel>>("selectedLocations");
            IsSingleSelect = parameters.GetValue<bool>("isSingleSelect");

            if (locations != null &&
                selectedLocations != null)
            {
                // Both fields start as the same instance, so Locations equals the full list until
                // a search runs.
                Locations = _locationsOrigin = new ObservableCollection<IdNameModel>(locations);
                SearchLocationsCount = locations.Count;

                foreach (var selectedLoc in selectedLocations)
                {
                    // Items are matched by Id, not by reference. The incoming item's own
                    // IsSelected value is copied, so an entry with false clears the tick.
                    Locations.FirstOrDefault(x => x.Id == selectedLoc.Id).IsSelected = selectedLoc.IsSelected;
                }
            }
        }

        /// <summary>
        /// Single-select example: A is ticked and the user taps B. A is cleared, B is ticked, and
        /// [B] is returned. Tapping the only ticked item untoggles it and returns an empty list.
        /// </summary>
        private void SelectLocation(IdNameModel selectedLocation)
        {

            if (IsSingleSelect)
            {
                foreach (IdNameModel location in _locationsOrigin)
                {
                    if (location.IsSelected)
                    {
                        if (location.Id != selectedLocation.Id)
                        {
                            location.IsSelected = false;
                        }
                    }
                }

                selectedLocation.IsSelected = !selectedLocation.IsSelected;
                CompleteSelection();
            }
            else
            {
                selectedLocation.IsSelected = !selectedLocation.IsSelected;
            }
        }

        private async void CompleteSelection()
        {
            // Reads the full list, so ticked items hidden by an active search filter are kept in
            // the result.
            var selectedLocations = this._locationsOrigin.Select(x => x).Where(x => x.IsSelected).ToList();

            // The result goes back as a List under "selectedLocations", the same key used for the
            // ObservableCollection that came in.
            NavigationParameters returnParam = new NavigationParameters { { "selectedLocations", selectedLocations } };
            await _navigationService.GoBackAsync(returnParam);
        }

        private void GoBack()
        {
            // Goes back without parameters, so no selection is returned. The task is not awaited.
            _navigationService.GoBackAsync();
        }

        #endregion
    }
}
