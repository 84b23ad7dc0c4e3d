/*
 * Lets the user pick work sites from a list supplied by the calling page and returns the picks to
 * that page. On arrival, the full list goes into _worksitesOrigin and the caller's ticks are
 * copied onto it by Id. The search command sets WorkSites either to that full list or to a
 * filtered copy. A tap toggles IsSelected; in single-select mode it also unticks the others and
 * finishes straight away. CompleteSelection always reads the full list, so the result does not
 * depend on the current filter.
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
    public class SelectWorkSiteViewModel : ViewModelBase
    {
        #region Fields

        private INavigationService _navigationService;
        private ILogger _logger;
        private IAppUtil _appUtil;

        private bool _isLoading;
        private bool _isRefreshing;
        /// <summary>
        /// Full unfiltered list, assigned only in OnNavigatedTo. Filtered copies share its
        /// WorkSiteModel objects, so a tick made in a filtered view is written here as well.
        /// </summary>
        private ObservableCollection<WorkSiteModel> _worksitesOrigin;
        private ObservableCollection<WorkSiteModel> _workSites;
        private bool _isSingleSelect;
        /// <summary>
        /// Row count of the list currently bound to the view.
        /// </summary>
        private int _searchWorkSitesCount;

        #endregion

        #region Properties

        #region Commands
        public DelegateCommand GoBackCommand { get; }
        public ICommand SelectWorkSiteCommand { get; private set; }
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

        public ObservableCollection<WorkSiteModel> WorkSites
        {
            get => _workSites;
            set => SetProperty(ref _workSites, value);
        }

        public bool IsSingleSelect
        {
            get => _isSingleSelect;
            set => SetProperty(ref _isSingleSelect, value);
        }

        public int SearchWorkSitesCount
        {
            get => _searchWorkSitesCount;
            set => SetProperty(ref _searchWorkSitesCount, value);
        }

        #endregion

        #region Constructor

        public SelectWorkSiteViewModel(INavigationService navigationService, ILogger logger, IAppUtil appUtil) : base(navigationService)
        {
            _navigationService = navigationService;
            _logger = logger;
            _appUtil = appUtil;

            GoBackCommand = new DelegateCommand(GoBack);
            // The can-execute delegate returns true, so selection is never disabled.
            SelectWorkSiteCommand = new DelegateCommand<WorkSiteModel>(SelectWorkSite, (WorkSiteModel arg) => true);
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
        /// Reads "workSites", "selectedWorkSites" and "isSingleSelect". The single-select flag is
        /// set in every case, but the list is loaded only when both collections are non-null.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            List<WorkSiteModel> worksites = parameters.GetValue<List<WorkSiteModel>>("workSites");
            ObservableCollection<WorkSiteModel> selectedWorkSites = parameters.GetValue<ObservableCollection<WorkSiteModel>>("selectedWorkSites");
            IsSingleSelect = parameters.GetValue<bool>("isSingleSelect");

            if (worksites != null &&
                selectedWorkSites != null)
            {
                // Both fields point to one instance until the first filtering search.
                WorkSites = _worksitesOrigin = new ObservableCollection<WorkSiteModel>(worksites);
                SearchWorkSitesCount = worksites.Count;

                foreach (var selectedWorkSite in selectedWorkSites)
                {
                    // Matching is by Id. Each matched item takes the incoming item's IsSelected
                    // value, which may be false.
                    WorkSites.FirstOrDefault(x => x.Id == selectedWorkSite.Id).IsSelected = selectedWorkSite.IsSelected;
                }
            }
        }

        /// <summary>
        /// Case-insensitive substring filter on Name. For example, "north" matches "Northgate" and
        /// "NORTH YARD". Null or empty text restores the original instance, not a copy.
        /// </summary>
        private void SearchTextChanging(object args)
        {
            if (args is TextChangedEventArgs)
            {
                string searchText = ((TextChangedEventArgs)args).NewTextValue;

                if (!String.IsNullOrEmpty(searchText) && _worksitesOrigin != null)
                {
                    // A new collection is created on every change and replaces the bound one.
                    WorkSites = new ObservableCollection<WorkSiteModel>(this._worksitesOrigin.Where(e => e.Name.ToLower().Contains(searchText.ToLower())).ToList());
                }
                else
                {
                    WorkSites = _worksitesOrigin;
                }

                this.SearchWorkSitesCount = WorkSites.Count;
            }

        }

        /// <summary>
        /// Single-select trace: sites 1 and 2, with 1 ticked. Tapping 2 unticks 1, ticks 2 and
        /// returns [2]. Multi-select only flips the tapped item and stays on the page.
        /// </summary>
        private void SelectWorkSite(WorkSiteModel selectedWorkSite)
        {
            if (IsSingleSelect)
            {
                foreach (WorkSiteModel workSite in _worksitesOrigin)
                {
                    if (workSite.IsSelected)
                    {
                        if (workSite.Id != selectedWorkSite.Id)
                        {
                            workSite.IsSelected = false;
                        }
                    }
                }

                selectedWorkSite.IsSelected = !selectedWorkSite.IsSelected;
                CompleteSelection();
            }
            else
            {
                selectedWorkSite.IsSelected = !selectedWorkSite.IsSelected;
            }
        }

        private async void CompleteSelection()
        {
            // Takes ticks from the full list, so items hidden by an active search filter are
            // returned too when ticked.
            var selectedWorkSites = this._worksitesOrigin.Select(x => x).Where(x => x.IsSelected).ToList();

            // Ticked sites are returned as a List under "selectedWorkSites", the same key as the
            // incoming collection.
            NavigationParameters returnParam = new NavigationParameters { { "selectedWorkSites", selectedWorkSites } };
            await _navigationService.GoBackAsync(returnParam);
        }

        private void GoBack()
        {
            // Goes back with no parameters, so the caller receives no selection. The call is not
            // awaited.
            _navigationService.GoBackAsync();
        }

        #endregion
    }
}
