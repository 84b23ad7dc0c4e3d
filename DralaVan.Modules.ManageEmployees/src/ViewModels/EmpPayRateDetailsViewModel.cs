/*
 * Turns navigation query values into display state for one employee's pay rates. The employee's
 * name and number become the header and title. The pay rate list gets a percentage change per
 * rate, worked out in start-date order, and a tagged date label. It is then rebuilt newest-first
 * into EffectiveDate. The chosen rate is passed on when navigating to its transfer departments or
 * labor codes.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ManageEmployees.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Diagnostics.CodeAnalysis;
using DralaVan.Modules.ManageEmployees.Helpers;
using DralaVan.Shared.Models.Pay;

namespace DralaVan.Modules.ManageEmployees.ViewModels
{
    public partial class EmployeePayRateDetailsViewModel : ViewModelBase, IQueryAttributable
    {
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;

        [ObservableProperty] private ObservableCollection<Payrate> _effectiveDate;
        [ObservableProperty] private Payrate? _selectedPayrate;
        [ObservableProperty] private string _pageTitle;
        [ObservableProperty] private string _empFullName;
        [ObservableProperty] private string _empNumber;
        [ObservableProperty] private bool _isUnpaidWorker;
        [ObservableProperty] private bool _hasPayrates;
        /// <summary>
        /// Filled only from the "MyPayrate" query value; the helper methods below read it and
        /// change its items in place.
        /// </summary>
        private List<Payrate> _payrates;

        public EmployeePayRateDetailsViewModel(IAppUtil appUtil, ILogger logger)
        {
            _appUtil = appUtil;
            _logger = logger;
        }
        
        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.TryGetValue("EmpInfo", out var empInfoObj))
            {
                if (empInfoObj is ManageEmployeeProfileModel empInfo)
                {
                    // If Person is null, both parts are null and the result is a single space.
                    EmpFullName = empInfo.Person?.FirstName + " " + empInfo.Person?.LastName;
                    EmpNumber = $"EE#{empInfo.EmployeeNumber} - {empInfo.ClientId}";
                    PageTitle = TextHelper.GetText("PayrateManagerPageTitle") + " " + EmpFullName;
                    
                }
            }
            
            if (query.ContainsKey("MyPayrate"))
            {
                // A value of any other type becomes null, so it is handled the same as an empty
                // list.
                _payrates = query["MyPayrate"] as List<Payrate>;
                
                HasPayrates = _payrates != null && _payrates.Any();
                // Returning here also skips the "SelectedPayrate" check below, so an empty or null
                // list leaves SelectedPayrate unchanged.
                if (_payrates == null || !_payrates.Any()) return;
                
                // Calculate percentage changes
                SetPercentageChange();
                
                //SetDates
                LoadEffectiveDates();
            }
            
            if (query.ContainsKey("SelectedPayrate"))
                SelectedPayrate = query["SelectedPayrate"] as Payrate;
        }

        /// <summary>
        /// Opens the transfer departments / labor codes of the selected rate (the Pay module's
        /// EmployeeTransferDepartments screen, which reads it under this key).
        /// </summary>
        [RelayCommand]
        private async Task NavigateToTransferDepartment()
        {
            await Shell.Current.GoToAsync("EmployeeTransferDepartments", new Dictionary<string, object>
            {
                { "TransferDepartmentOrLaborCodes", SelectedPayrate }
            });
        }

        /// <summary>
        /// Walks the rates from earliest to latest start date and compares each rate with the one
        /// before it. For example, rates 20 then 25 give "Start" then "25.00 %". A null rate counts
        /// as 0.
        /// </summary>
        private void SetPercentageChange()
        {
            var previousRate = 0.0;
            //Checks the payrate object for each entry
            foreach (var item in _payrates.OrderBy(x => x.effectiveStartDate))
            {
                // The first match is the earliest rate, found again by payRateId on every pass; it
                // has no predecessor, so it gets the "Start" text.
                if (item.payRateId == _payrates.OrderBy(x => x.effectiveStartDate).FirstOrDefault().payRateId)
                {
                    item.ratePercentagechange = TextHelper.GetText("Start");
                    previousRate = item.rate ?? 0;
                }
                else
                {                    
                    //Calculate change
                    var percentageChange = CalculatePercentageChange(previousRate, item.rate ?? 0);
                    // Very large jumps, such as from 1 to 50 (4900%), are shown as a capped label
                    // instead of the exact figure.
                    if (percentageChange > 1000)
                    {
                        item.ratePercentagechange = ">1000%";
                    }
                    else
                    {
                        item.ratePercentagechange = $"{percentageChange:0.00}" + " %";
                    }
                    previousRate = item.rate ?? 0;
                }
            }
        }
        
        /// <summary>
        /// Sorts each rate into one of three groups, using today's date only and ignoring times. A
        /// rate is past if it has started and its end date is on or before today. A rate is current
        /// if it has started and is not past. A rate is future if it starts after today. Each group
        /// gets a matching tag.
        /// </summary>
        private void LoadEffectiveDates()
        {
            List<Payrate> first;
            var filteredPayrates = _payrates.Where(x => x.effectiveStartDate.Date <= DateTime.Now.Date)
                .ToList();
            // A rate that starts today stays current even if it also ends today.
            var now = filteredPayrates.Where(x => x.effectiveEndDate.Date <= DateTime.Now.Date && x.effectiveStartDate.Date != DateTime.Now.Date).ToList();
            foreach (var priorPayRate in now)
            {
                priorPayRate.formattedEffectiveDate = priorPayRate.effectiveStartDate.ToString("dd/MM/yy") + " " + TextHelper.GetText("PastTag");
            }            
            var current = filteredPayrates.Except(now).ToList();
            foreach (var currentPayRate in current)
            {
                currentPayRate.formattedEffectiveDate = currentPayRate.effectiveStartDate.ToString("dd/MM/yy") + " " + TextHelper.GetText("CurrentTag");
            }
            
            var futurePayrateArr = _payrates.Where(x => x.effectiveStartDate.Date > DateTime.Now.Date).ToList();
            foreach (var futurePayRate in futurePayrateArr)
            {
                futurePayRate.formattedEffectiveDate = futurePayRate.effectiveStartDate.ToString("dd/MM/yy") + " " + TextHelper.GetText("FutureTag");
            }
            
            // Orders the result as future, then current, then past; inside each group the items
            // keep their original list order.
            first = new List<Payrate>(futurePayrateArr);
            first.AddRange(current);
            first.AddRange(now);
            
            EffectiveDate = new ObservableCollection<Payrate>(first);
        }
        
        private double CalculatePercentageChange(double startingRate, double currentRate)
        {
            // When the earlier rate is 0, the result is 0 instead of a division by zero, so a
            // change from 0 to 15 shows as "0.00 %".
            if (startingRate == 0) return 0;
            return ((currentRate - startingRate) / startingRate) * 100;
        }
    }
}
