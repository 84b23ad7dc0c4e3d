/*
 * Lets the user choose one or more jobs from a list passed in by navigation, narrow it with a name
 * search and send the choice back to the previous page. OnNavigatedTo keeps the incoming list as
 * the full set and copies the incoming selection flags onto it by Id. Each search rebinds Jobs to
 * a filtered copy holding the same job objects, so a flag toggled while filtered also lands on the
 * full set. In single-select mode a tap clears the other selections and navigates back at once; in
 * multi-select mode the flags build up until SelectCompletedCommand sends every flagged job back.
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
    public class SelectJobViewModel : ViewModelBase
    {
        INavigationService _navigationService;
        ILogger _logger;
        IAppUtil _appUtil;

        private bool _isLoading;

        public RefreshObject _refreshObj;
        private bool _isRefreshing;
        /// <summary>
        /// Full set of jobs as received by navigation. The filter reads from it and
        /// CompleteSelection returns from it, while Jobs may hold only a filtered part.
        /// </summary>
        private ObservableCollection<IdNameModel> _jobsOrigin;
        private ObservableCollection<IdNameModel> _jobs;
        private bool _isSingleSelect;
        private int _searchJobsCount;

        public DelegateCommand GoBackCommand { get; }
        public ICommand SelectJobCommand { get; private set; }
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

        public ObservableCollection<IdNameModel> Jobs
        {
            get => _jobs;
            set => SetProperty(ref _jobs, value);
        }

        public bool IsSingleSelect
        {
            get => _isSingleSelect;
            set => SetProperty(ref _isSingleSelect, value);
        }

        /// <summary>
        /// Count of jobs shown: the full count after navigation, then the filtered count after each
        /// search.
        /// </summary>
        public int SearchJobsCount
        {
            get => _searchJobsCount;
            set => SetProperty(ref _searchJobsCount, value);
        }

        public SelectJobViewModel(INavigationService navigationService, ILogger logger, IAppUtil appUtil) : base(navigationService)
        {
            _navigationService = navigationService;
            _logger = logger;
            _appUtil = appUtil;

            GoBackCommand = new DelegateCommand(GoBack);
            SelectJobCommand = new DelegateCommand<IdNameModel>(SelectJob);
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

            var jobsParam = parameters.GetValue<List<IdNameModel>>("jobs");
            var selectedJobParam = parameters.GetValue<ObservableCollection<IdNameModel>>("selectedJobs");
            IsSingleSelect = parameters.GetValue<Boolean>("isSingleSelect");

            // The list is built only when both jobs and selectedJobs are passed; isSingleSelect is
            // read regardless.
            if (jobsParam != null && selectedJobParam != null)
            {
                // Jobs and _jobsOrigin share one collection until the first non-empty search.
                Jobs = _jobsOrigin = new ObservableCollection<IdNameModel>(jobsParam);
                SearchJobsCount = jobsParam.Count;

                foreach (var selectedLoc in selectedJobParam)
                {
                    // Incoming flags are applied by Id onto this page's own job objects, so an
                    // incoming job with Id 3 and IsSelected false clears the flag on the list's
                    // job with Id 3.
                    Jobs.FirstOrDefault(x => x.Id == selectedLoc.Id).IsSelected = selectedLoc.IsSelected;
                }
            }
        }

        void SearchTextChanging(object args)
        {
            if (args is Xamarin.Forms.TextChangedEventArgs e)
            {
                string searchText = e.NewTextValue;
                if (!string.IsNullOrEmpty(searchText) && _jobsOrigin != null)
                {
                    // Lower-cases both sides for a case-insensitive substring test on Name: "eng"
                    // keeps "Engineer" and "Site Engineering".
                    Jobs = new ObservableCollection<IdNameModel>((_jobsOrigin.Where((j) => j.Name.ToLower().Contains(searchText.ToLower()))).ToList());
                }
                else
                {
                    // Null or empty text brings back the full set instance, not a copy.
                    Jobs = _jobsOrigin;
                }
                // Counted after the swap, so it reflects whichever collection is now bound.
                SearchJobsCount = Jobs.Count;
            }
        }

        void SelectJob(IdNameModel selectedJob)
        {
            if (IsSingleSelect)
            {
                // The full list is cleared, so a job hidden by the filter is not returned with the
                // tapped one.
                foreach (var selectedJobs in _jobsOrigin)
                {
                    if (selectedJobs.IsSelected)
                    {
                        if (selectedJobs.Id != selectedJob.Id)
                        {
                            selectedJobs.IsSelected = false;
                        }
                    }
                }
                // A job that was already selected is skipped by the loop above and toggles to
                // false, so tapping it returns an empty selection.
                selectedJob.IsSelected = !selectedJob.IsSelected;
                CompleteSelection();
            }
            else
            {
                // In multi-select mode only the flag changes; results are sent back by
                // SelectCompletedCommand.
                selectedJob.IsSelected = !selectedJob.IsSelected;
            }
        }

        async void CompleteSelection()
        {
            // Reads the full list, so jobs selected but filtered out by the current search are
            // still returned.
            var selectedJobs = _jobsOrigin.Select(x => x).Where(x => x.IsSelected).ToList();

            // The previous page receives the picks as a List under the selectedJobs key.
            var navParams = new NavigationParameters
            {
                { "selectedJobs", selectedJobs }
            };

            await _navigationService.GoBackAsync(navParams);
        }

        private void GoBack()
        {
            // Navigates back without parameters, so the previous page gets no selectedJobs entry.
            _navigationService.GoBackAsync();
        }
    }
}
