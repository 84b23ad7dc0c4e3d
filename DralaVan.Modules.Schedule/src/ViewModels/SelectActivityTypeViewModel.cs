/*
 * Lets the user choose activity types from a list handed in through navigation, with a live search
 * box and either single or multiple selection, and returns the chosen items to the previous page.
 * _activityTypesOrigin holds the full list, while ActivityTypes holds what is shown: either that
 * same collection or a filtered copy holding the same item objects. A selection toggled in a
 * search result is therefore also set in the full list. OnNavigatedTo must run before searching or
 * selecting, since it fills the full list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Commands;
using Prism.Navigation;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.ServiceClients;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;
using System.Windows.Input;
using DralaVan.Modules.Schedule.Views;

namespace DralaVan.Modules.Schedule.ViewModels
{
    class SelectActivityTypeViewModel : ViewModelBase
    {
        INavigationService _navigationService;
        ILogger _logger;
        IAppUtil _appUtil;

        private bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            set { SetProperty(ref _isLoading, value); }
        }

        public RefreshObject _refreshObj;

        private bool _isRefreshing;
        /// <summary>
        /// Full list from navigation; searches filter from it and CompleteSelection reads the
        /// selection from it.
        /// </summary>
        private ObservableCollection<ActivityTypeBasicInfoModel> _activityTypesOrigin;
        private ObservableCollection<ActivityTypeBasicInfoModel> _activityTypes;
        /// <summary>
        /// Number of items shown after the latest search.
        /// </summary>
        private int _searchActivityTypesCount;
        private bool _isSingleSelect;

        public DelegateCommand GoBackCommand { get; }

        public ICommand SelectActivityTypeCommand { get; private set; }

        public ICommand SelectCompletedCommand { get; private set; }
        public ICommand RefreshCommand { get; }
        public ICommand SearchTextChangedCommand { get; set; }

        public RefreshObject RefreshObj
        {
            get { return _refreshObj; }
            set { SetProperty(ref _refreshObj, value, "RefreshObj"); }
        }

        public bool IsRefreshing
        {
            get
            {
                return _isRefreshing;
            }
            set
            {
                SetProperty(ref _isRefreshing, value, "IsRefreshing");
            }
        }

        public ObservableCollection<ActivityTypeBasicInfoModel> ActivityTypes
        {
            get { return _activityTypes; }
            set { SetProperty(ref _activityTypes, value); }
        }

        public int SearchActivityTypesCount
        {
            get { return _searchActivityTypesCount; }
            set { SetProperty(ref _searchActivityTypesCount, value); }
        }

        public bool IsSingleSelect
        {
            get { return _isSingleSelect; }
            set { SetProperty(ref _isSingleSelect, value); }
        }

        public SelectActivityTypeViewModel(INavigationService navigationService, ILogger logger, IAppUtil appUtil) : base(navigationService)
        {
            _navigationService = navigationService;
            _logger = logger;
            _appUtil = appUtil;

            GoBackCommand = new DelegateCommand(GoBack);
            SelectActivityTypeCommand = new DelegateCommand<ActivityTypeBasicInfoModel>(SelectActivityType);
            SelectCompletedCommand = new DelegateCommand(CompleteSelection);
            SearchTextChangedCommand = new Command<TextChangedEventArgs>(SearchTextChanging);

            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };
        }

        /// <summary>
        /// Filters by a case-insensitive substring match on Name, so typing "run" keeps "Running"
        /// and "Rerun". Empty text restores the full collection itself, not a copy.
        /// </summary>
        private void SearchTextChanging(object args)
        {
            if (!(args is TextChangedEventArgs))
            {
                return;
            }
            string searchText = ((TextChangedEventArgs)args).NewTextValue;
            if (!String.IsNullOrEmpty(searchText) && _activityTypesOrigin != null)
            {
                ActivityTypes = new ObservableCollection<ActivityTypeBasicInfoModel>(_activityTypesOrigin.Where(e =>
                     e.Name.ToLower().Contains(searchText.ToLower())).ToList());
            }
            else
            {
                ActivityTypes = _activityTypesOrigin;
            }

            // Counts whatever is now shown, filtered or full.
            SearchActivityTypesCount = ActivityTypes.Count;
        }

        /// <summary>
        /// Reads the full list, the current selection and the single-select flag; isSingleSelect
        /// comes out false when the key is absent.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            List<ActivityTypeBasicInfoModel> originalActivityTypes = parameters.GetValue<List<ActivityTypeBasicInfoModel>>("activityTypes");
            ObservableCollection<ActivityTypeBasicInfoModel> selectedActivityTypes = parameters.GetValue<ObservableCollection<ActivityTypeBasicInfoModel>>("selectedActivityTypes");
            IsSingleSelect = parameters.GetValue<bool>("isSingleSelect");

            // Both lists are needed; if either is missing, the previously shown items stay in
            // place.
            if(originalActivityTypes != null && selectedActivityTypes != null)
            {
                ActivityTypes = _activityTypesOrigin = new ObservableCollection<ActivityTypeBasicInfoModel>(originalActivityTypes);

                // Selection is copied by Id onto the new collection's items, because the incoming
                // selected objects are not the ones being shown.
                foreach (ActivityTypeBasicInfoModel selectedActivityType in selectedActivityTypes)
                {
                    var activityType = ActivityTypes.FirstOrDefault(x => x.Id == selectedActivityType.Id);
                    activityType.IsSelected = selectedActivityType.IsSelected;
                }
            }
            // Runs whether or not new lists arrived.
            ConvertColors();
        }

        /// <summary>
        /// In single-select mode every other selected item is cleared, the tapped one flips and the
        /// page closes at once, so tapping the only selected item returns an empty list. In
        /// multi-select mode the tap only flips the item, and the page closes on
        /// SelectCompletedCommand.
        /// </summary>
        private void SelectActivityType(ActivityTypeBasicInfoModel selectedActivityTypes)
        {
            if(IsSingleSelect)
            {
                foreach (var item in _activityTypesOrigin)
                {
                    if (item.IsSelected && item.Id != selectedActivityTypes.Id)
                    {
                        item.IsSelected = false;
                    }
                }
                selectedActivityTypes.IsSelected = !selectedActivityTypes.IsSelected;
                CompleteSelection();
            }
            else
            {
                selectedActivityTypes.IsSelected = !selectedActivityTypes.IsSelected;
            }
        }

        private async void CompleteSelection()
        {
            // Selected items from the full list are returned, whether or not a search hides them.
            List<ActivityTypeBasicInfoModel> activityTypes = _activityTypesOrigin.Select(x => x).Where(x => x.IsSelected).ToList();
            var parameters = new NavigationParameters()
                {
                    { "selectedActivityTypes", activityTypes }
                };
            await _navigationService.GoBackAsync(parameters);
        }

        private void GoBack()
        {
            _navigationService.GoBackAsync();
        }

        /// <summary>
        /// Prefixes each shown item's Color with "#", so "FF8800" becomes "#FF8800"; it builds from
        /// Color each time, so repeated calls don't stack prefixes.
        /// </summary>
        public void ConvertColors()
        {
            foreach (var color in ActivityTypes)
            {
                var convertedColor = "#" + color.Color;
                color.ConvertedColor = convertedColor;
            }
        }
    }
}
