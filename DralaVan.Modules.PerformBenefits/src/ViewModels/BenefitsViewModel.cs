/*
 * Drives the benefits list screen. It fetches the election summary for the selected client and
 * employee, splits the elections into current and upcoming sets, and shows one set at a time
 * through BenefitsListItems, along with a formatted deduction total. Initialize starts the load,
 * and RetryCommand reloads after a failed request, which RefreshObj reports through DataRefresh.
 * The Current and Upcoming commands swap the bound list between the two cached sets, which
 * DisplayBenefits replaces with the decorated collections that CreateBenefitsCollection builds.
 * Selecting a non-waived election navigates to the details route and passes that election as a
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using DralaVan.Modules.PerformBenefits.Helpers;
using DralaVan.Modules.PerformBenefits.Models;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.PerformBenefits.Services;
using DralaVan.Shared.Interfaces;

namespace DralaVan.Modules.PerformBenefits.ViewModels
{
    public class BenefitsViewModel : ViewModelBase
    {
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAppUtil _appUtil;
        private readonly ITapLock _tapLock;

        /// <summary>
        /// Raw totals from the last successful summary; the text on screen lives in
        /// TotalDeductionAmount.
        /// </summary>
        public double EmployeeTotalUpcomingDeductionAmount { get; set; }
        public double EmployeeTotalCurrentDeductionAmount { get; set; }

        private RefreshObject _refreshObj;
        public RefreshObject RefreshObj
        {
            set { SetProperty(ref _refreshObj, value); }
            get { return _refreshObj; }
        }

        private bool _isUpcomingSelected;
        public bool IsUpcomingSelected
        {
            set { SetProperty(ref _isUpcomingSelected, value); }
            get { return _isUpcomingSelected; }
        }

        /// <summary>
        /// Set by CreateBenefitsCollection when a non-waived election in the list it just built
        /// uses a percentage. The Upcoming command clears it, and the Current command restores it
        /// from the trailing "*" on TotalDeductionAmount.
        /// </summary>
        private bool _showAsterisk;
        public bool ShowAsterisk
        {
            set { SetProperty(ref _showAsterisk, value); }
            get { return _showAsterisk; }
        }

        private bool _isCurrentSelected;
        public bool IsCurrentSelected
        {
            set { SetProperty(ref _isCurrentSelected, value); }
            get { return _isCurrentSelected; }
        }

        /// <summary>
        /// Formatted as "$" plus the total with two decimals and group separators, so 1234.5 gives
        /// "$1,234.50" under a culture that uses commas and periods. It is set once per load: to
        /// the current total when current elections exist, otherwise to the upcoming total. The
        /// switch commands leave it unchanged.
        /// </summary>
        private string _totalDeductionAmount;
        public string TotalDeductionAmount
        {
            set { SetProperty(ref _totalDeductionAmount, value); }
            get { return _totalDeductionAmount; }
        }

        /// <summary>
        /// Per-tab caches. After DisplayBenefits they refer to the decorated collections, and the
        /// switch commands copy them into a new collection each time.
        /// </summary>
        private IEnumerable<BenefitsModel> _currentBenefits;
        private IEnumerable<BenefitsModel> _upcomingBenefits;
        private ObservableCollection<BenefitsModel> _benefitsListItems;
        public ObservableCollection<BenefitsModel> BenefitsListItems
        {
            set { SetProperty(ref _benefitsListItems, value); }
            get { return _benefitsListItems; }
        }

        private bool _hasBothCurrentAndUpcomingBenefits;
        public bool HasBothCurrentAndUpcomingBenefits
        {
            set { SetProperty(ref _hasBothCurrentAndUpcomingBenefits, value); }
            get { return _hasBothCurrentAndUpcomingBenefits; }
        }

        private bool _hasBenefits;
        public bool HasBenefits
        {
            set { SetProperty(ref _hasBenefits, value); }
            get { return _hasBenefits; }
        }

        private bool _hasBackButton;
        public bool HasBackButton
        {
            set { SetProperty(ref _hasBackButton, value); }
            get { return _hasBackButton; }
        }

        public ICommand CurrentBenefitsCommand { set; get; }
        public ICommand UpcomingBenefitsCommand { set; get; }
        public Command<BenefitsModel> NavigateCommand { get; }
        public ICommand RetryCommand { get; set; }
        public ICommand ViewDetailsCommand { get; set; }
        public Command GoBackCommand { get; }

        public BenefitsViewModel(IMobileAuthHcmClient mobileAuthHcmClient, IAppUtil appUtil)
        {
            _mobileAuthHcmClient = mobileAuthHcmClient;
            RefreshObj = new RefreshObject()
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };

            _appUtil = appUtil;

            // A fresh copy replaces the bound list instead of sharing the cached collection, and a
            // null cache clears the list.
            UpcomingBenefitsCommand = new Command(() =>
            {
                IsCurrentSelected = false;
                IsUpcomingSelected = true;
                ShowAsterisk = false;
                BenefitsListItems = (_upcomingBenefits != null) ? new ObservableCollection<BenefitsModel>(_upcomingBenefits) : null;
            });

            CurrentBenefitsCommand = new Command(() =>
            {
                IsCurrentSelected = true;
                IsUpcomingSelected = false;
                BenefitsListItems = (_currentBenefits != null) ? new ObservableCollection<BenefitsModel>(_currentBenefits) : null;
                // This requires TotalDeductionAmount to be set, which happens only after
                // DisplayBenefits has run. The check can set ShowAsterisk but never clears it.
                if (TotalDeductionAmount.EndsWith("*"))
                {
                    ShowAsterisk = true;
                }
            });

            // Binds to the overload that takes the selected election.
            NavigateCommand = new Command<BenefitsModel>(LoadBenefitDetails);
            GoBackCommand = new Command(GoBack);
            HasBackButton = true;

            // Puts RefreshObj back to its initial values before reloading; LoadData then sets them
            // again from the outcome.
            RetryCommand = new Command(async () =>
            {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await LoadData();
            });
        }

        private async void GoBack()
        {
            // ".." is the Shell relative route that pops back one level.
            await Shell.Current.GoToAsync("..");
        }

        public async void Initialize()
        {
            // LoadData starts and is not awaited, so Initialize returns before any data arrives.
            LoadData();
        }

        public async void OnNavigatedTo()
        {
            // A failed session check only shows the login page; no data is reloaded here.
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
            }
        }

        public async void LoadBenefitDetails(BenefitsModel selectedBenefit)
        {
            // The election is passed under the key "selectedBenefit", so the details page must
            // read that key. Waived elections do not navigate.
            var navigationParameters = new Dictionary<string, object> { { "selectedBenefit", selectedBenefit } };

            if (!selectedBenefit.IsWaivedBenefit)
            {
                await Shell.Current.GoToAsync("BenefitDetails", navigationParameters);
            }
        }

        /// <summary>
        /// Navigates to the details route without a selected election.
        /// </summary>
        public async void LoadBenefitDetails()
        {
            await Shell.Current.GoToAsync("BenefitDetails");
        }

        private async Task LoadData()
        {
            // Cleared first so the list stays hidden while the request runs.
            HasBenefits = false;
            HttpResponseMessage benefitsReponse = null;
            try
            {
                // EmployeeUid is read through .Value, so the selected client must carry one.
                benefitsReponse = await _mobileAuthHcmClient.CreateService<IBenefits>().GetBenefits(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value);
            }
            catch (AppNetworkError)
            {
                // An unreachable server takes the failed answer's branch below; the error has reported itself.
            }
            if (benefitsReponse?.StatusCode == HttpStatusCode.OK)
            {
                var summary = await ServiceHelper<BenefitsSummary>.ReadResponse(benefitsReponse);

                HasBothCurrentAndUpcomingBenefits = false;
                EmployeeTotalCurrentDeductionAmount = summary.EmployeeTotalCurrentDeductionAmount;
                EmployeeTotalUpcomingDeductionAmount = summary.EmployeeTotalUpcomingDeductionAmount;
                // An empty BenefitList leads to the no-data state (IsNoDataFound), which is
                // distinct from the retry state that failed requests use.
                if (summary.BenefitList.Any())
                {
                    RefreshObj.IsNoRecordsTextVisible = false;
                    DisplayBenefits(summary);
                }
                else
                {
                    HasBenefits = false;
                    BenefitsListItems = null;
                    RefreshObj.IsNoDataFound = true;
                }
            }
            else
            {
                // Any non-200 status, or no answer, leads to the retry state, with DataRefresh enabling the retry
                // action.
                HasBenefits = false;
                BenefitsListItems = null;
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
            }
        }

        private void DisplayBenefits(BenefitsSummary summary)
        {
            // Materialized once. The two Where filters below stay lazy over this list, dropping
            // null entries, until they are replaced by built collections.
            var benefitsList = summary.BenefitList.ToList();
            _currentBenefits = benefitsList.Where(e => e != null && e.IsCurrentElection);
            _upcomingBenefits = benefitsList.Where(e => e != null && !e.IsCurrentElection);
            // Both tabs are offered only when each set is non-empty. For example, 2 current and 0
            // upcoming gives HasBothCurrentAndUpcomingBenefits false and HasBenefits true.
            HasBothCurrentAndUpcomingBenefits = _currentBenefits?.Any() == true && _upcomingBenefits?.Any() == true;
            HasBenefits = _currentBenefits?.Any() == true || _upcomingBenefits?.Any() == true;

            // The Current tab is preferred when it has elections; otherwise Upcoming is selected
            // if it has any.
            IsCurrentSelected = _currentBenefits?.Any() == true;

            if (!IsCurrentSelected)
            {
                IsUpcomingSelected = _upcomingBenefits?.Any() == true;
            }

            // Upcoming is built first and current second. When both exist, BenefitsListItems,
            // TotalDeductionAmount and ShowAsterisk therefore end up describing the current set,
            // which matches the tab selected above.
            if (_upcomingBenefits?.Any() == true)
            {
                CreateBenefitsCollection(_upcomingBenefits);
                // CreateBenefitsCollection publishes its result in BenefitsListItems, so the cache
                // is pointed at that decorated collection.
                _upcomingBenefits = BenefitsListItems;
                TotalDeductionAmount = string.Format("${0:n2}", summary.EmployeeTotalUpcomingDeductionAmount);
            }

            if (_currentBenefits?.Any() == true)
            {
                CreateBenefitsCollection(_currentBenefits);
                _currentBenefits = BenefitsListItems;
                TotalDeductionAmount = string.Format("${0:n2}", summary.EmployeeTotalCurrentDeductionAmount);
            }

            // ShowAsterisk is set when any non-waived benefit of the last built list is a
            // percentage plan.
            if (ShowAsterisk)
            {
                // For example, "$120.00" becomes "$120.00*"; the Current command later reads this
                // trailing "*" to restore ShowAsterisk.
                TotalDeductionAmount = string.Format("{0}*", TotalDeductionAmount);
            }
        }

        /// <summary>
        /// Decorates each non-null election with display text and publishes the list to
        /// BenefitsListItems. Non-waived elections come first in their original order, followed by
        /// the waived ones. ShowAsterisk is reset at the start, so it reflects only this call's
        /// set.
        /// </summary>
        private void CreateBenefitsCollection(IEnumerable<BenefitsModel> benefits)
        {
            var finalBenefitList = new List<BenefitsModel>();
            var waivedBenefitsList = new List<BenefitsModel>();
            ShowAsterisk = false;
            foreach(BenefitsModel benefit in benefits)
            {
                if (benefit != null)
                {
                    if (!benefit.IsWaivedBenefit)
                    {
                        // A percentage is shown only when EmployeePercent is present and
                        // ContributionType contains "percentage" in any letter case.
                        // ContributionType must be non-null whenever EmployeePercent is set. For
                        // example, EmployeePercent 5 gives " (5%)".
                        if (benefit.EmployeePercent != null && benefit.ContributionType.ToLower().Contains("percentage"))
                        {
                            benefit.FormattedEmployeeDeductionAmount = string.Format(" ({0}%)", benefit.EmployeePercent);
                            ShowAsterisk = true;
                        }
                        else
                        {
                            // Otherwise the dollar amount is shown, and a missing amount counts as
                            // 0; for example, 45.5 gives " ($45.50)".
                            benefit.FormattedEmployeeDeductionAmount = string.Format(" (${0:n2})", benefit.EmployeeDeductionAmount.GetValueOrDefault());
                        }
                        benefit.ChevronVisibility = true;

                        if (benefit.IsCurrentElection)
                        {
                            // Current elections hide the date. Upcoming elections show the
                            // localized "AsOf" text followed by the en-US effective date.
                            benefit.EffectiveDateVisibility = false;
                        }
                        else
                        {
                            benefit.FormattedEffectiveDate = string.Format("{0} {1}", ResourceHelper.GetText("AsOf"), DateTimeHelper.Get_enUS_DateString(benefit.EffectiveDate));
                            benefit.EffectiveDateVisibility = true;
                        }

                        finalBenefitList.Add(benefit);
                    }
                    else
                    {
                        // Waived elections get the localized "Waived" text as their plan name, and
                        // no chevron, amount or date is set for them.
                        benefit.PlanName = TextHelper.GetText("Waived");
                        waivedBenefitsList.Add(benefit);
                    }
                }
            }

            if (waivedBenefitsList != null && waivedBenefitsList.Count > 0)
            {
                finalBenefitList.AddRange(waivedBenefitsList);
            }

            BenefitsListItems = new ObservableCollection<BenefitsModel>(finalBenefitList);
        }
    }
}
