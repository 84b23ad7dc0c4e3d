/*
 * Receives a list of pay rates through Shell navigation and prepares them for display. It first
 * gives each rate a percentage-change label against the rate before it by start date. It then
 * builds the effective-date list from rates that have already started, tagging each as past or
 * current. Current rates come first, and the first current rate is preselected. A command forwards
 * the selected rate to the department transfer page.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.Pay.Views;

namespace DralaVan.Modules.Pay.ViewModels
{
    public partial class PayrateDetailsViewModel : ViewModelBase, IQueryAttributable
    {
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;

        [ObservableProperty]
        ObservableCollection<Payrate> _effectiveDate;

        [ObservableProperty]
        Payrate _selectedPayrate;

        [ObservableProperty]
        string _managerPageTitle;

        /// <summary>
        /// Holds the list from the query; both helper methods change its items in place.
        /// </summary>
        List<Payrate> _payrates;

        public PayrateDetailsViewModel(IAppUtil appUtil, ILogger logger)
        {
            _appUtil = appUtil;
            _logger = logger;
        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.ContainsKey("MyPayrate"))
            {
                // `as` gives null when the value is not a List<Payrate>, and null or an empty list
                // returns early, so the previous list and selection stay unchanged.
                _payrates = query["MyPayrate"] as List<Payrate>;

                if (_payrates == null || !_payrates.Any())
                    return;

                SetPercentageChange();
                LoadEffectiveDates();
            }
        }

        [RelayCommand]
        public async Task NavigateToTransferDepartment()
        {
            var navigationParameters = new Dictionary<string, object>
            {
                { "TransferDepartmentOrLaborCodes", SelectedPayrate }
            };

            await Shell.Current.GoToAsync(nameof(EmployeeTransferDepartments), navigationParameters);
        }

        void SetPercentageChange()
        {
            try
            {
                double? previousRate = null;
                // Ordering by start date makes each rate compare against the one that started just
                // before it; the sorted copy holds the same objects, so the labels land on
                // _payrates.
                foreach (var rate in _payrates.OrderBy(x => x.effectiveStartDate).ToList())
                {
                    if (previousRate != null && previousRate > 0)
                    {
                        var calculatedRate = CalculatePercentageChange(previousRate, rate.annualRate ?? 0);
                        // Example: previous 50000, current 55000 gives (55000-50000)/50000*100 =
                        // 10, shown as "10.00 %"; a null current rate counts as 0, giving -100.
                        rate.ratePercentagechange = calculatedRate is > 1000 ? ">1000%" : calculatedRate?.ToString("0.00") + " %";
                    }
                    else
                    {
                        // A previous rate of exactly 0 gets "N/A" instead of dividing by zero,
                        // while a null previous rate (the first entry, or one after a rate with no
                        // annualRate) gets the "Start" text.
                        if (previousRate == 0)
                            rate.ratePercentagechange = "N/A";
                        else
                            rate.ratePercentagechange = TextHelper.GetText("Start");
                    }

                    previousRate = rate.annualRate;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        void LoadEffectiveDates()
        {
            var pastPayrates = _payrates.Where(x => x.effectiveStartDate.Date <= DateTime.Now.Date).ToList();
            // A rate counts as past when it ended on or before today, unless it starts today; a
            // rate that starts today is always current.
            var paststubsToCurrentDate = pastPayrates.Where(x => x.effectiveEndDate.Date <= DateTime.Now.Date && x.effectiveStartDate.Date != DateTime.Now.Date).ToList();

            foreach (var payrate in paststubsToCurrentDate)
            {
                payrate.formattedEffectiveDate = payrate.effectiveStartDate.ToString("MM/dd/yyyy") + " " + TextHelper.GetText("PastTag");
            }

            // The rest are current: they started by today and end after today, or start today.
            var currentPayrates = pastPayrates.Except(paststubsToCurrentDate).ToList();

            foreach (var payrate in currentPayrates)
            {
                payrate.formattedEffectiveDate = payrate.effectiveStartDate.ToString("MM/dd/yyyy") + " " + TextHelper.GetText("CurrentTag");
            }

            // Current rates are listed first, then past ones; SelectedPayrate is null when no rate
            // is current.
            var effectivePayrates = new List<Payrate>(currentPayrates);

            effectivePayrates.AddRange(paststubsToCurrentDate);

            EffectiveDate = new ObservableCollection<Payrate>(effectivePayrates);
            SelectedPayrate = currentPayrates.FirstOrDefault();
        }

        double? CalculatePercentageChange(double? startingRate, double? currentRate)
        {
            // A null startingRate makes the result null, so callers only pass rates above 0.
            double? calculatedPercentageChange = (currentRate - startingRate) / startingRate;

            const double percentage = 100;
            return calculatedPercentageChange * percentage;
        }
    }
}
