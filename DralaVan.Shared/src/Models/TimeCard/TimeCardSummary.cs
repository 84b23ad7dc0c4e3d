using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.TimeCard
{
    /// <summary>
    /// Reads pay period summaries from Newtonsoft JSON. Each period holds its hours and pay items
    /// as HourDetails lists and derives totals and flags from them. HasAnyHours and HasAnyPayItems
    /// are computed only when their list is assigned, so changing a list in place leaves them
    /// stale. The other totals are recomputed on every read but raise no change notification.
    /// </summary>
    public class TimeCardSummary
    {
        [JsonProperty("Periods")]
        public List<PeriodDetails> Periods { get; set; }
    }

    public class PeriodDetails : ObservableObject
    {
        [JsonProperty("Type")]
        public int Type { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Start")]
        public DateTime Start { get; set; }

        [JsonProperty("End")]
        public DateTime End { get; set; }

        [JsonProperty("CriticalExceptionCount")]
        public int CriticalExceptionCount { get; set; }

        [JsonProperty("NonCriticalExceptionCount")]
        public int NonCriticalExceptionCount { get; set; }

        public List<HourDetails> _hours;

        [JsonProperty("Hours")]
        public List<HourDetails> Hours
        {
            get => _hours;
            set
            {
                SetProperty(ref _hours, value);
                // True when at least one hour entry has Type 2, the same type DisplayData marks.
                // Where() never returns null, so the null checks on it always pass.
                HasAnyHours = _hours != null && _hours.Count > 0 && _hours.Where(e => e.Type == 2) != null && _hours.Where(e => e.Type == 2).Count() > 0;
            }
        }

        private bool _hasAnyHours;

        public bool HasAnyHours
        {
            get => _hasAnyHours;
            set => SetProperty(ref _hasAnyHours, value);
        }

        /// <summary>
        /// Takes the amount of the first Type 3 entry, else "0.00"; an amount of 40 gives "40.00".
        /// </summary>
        public string WorkedTotal => _hours?.Where(e => e.Type == 3 ).FirstOrDefault() != null 
            ? _hours.Where(e => e.Type == 3).FirstOrDefault().Amount.ToString("0.00")
            : "0.00";

        /// <summary>
        /// Sums GrossPay over every hour entry regardless of Type; a null list gives 0.
        /// </summary>
        public decimal TotalHoursGrossPay => _hours != null ? _hours.Sum(x => x.GrossPay) : 0;

        public List<HourDetails> _payItems;

        [JsonProperty("PayItems")]
        public List<HourDetails> PayItems
        {
            get => _payItems;
            set
            {
                SetProperty(ref _payItems, value);
                // Requires at least one pay item with a non-blank EarningCodeUid. A list whose
                // every code is blank, or an empty or null list, gives false.
                HasAnyPayItems = _payItems != null ? _payItems.Count > 0 && !_payItems.All(payItem => string.IsNullOrWhiteSpace(payItem.EarningCodeUid)) : false;
            }
        }

        public List<HourDetails> PayItemList
        {
            get
            {
                // Returns null, not an empty list, when there are no pay items. Otherwise it drops
                // entries whose FormattedDescription is exactly "WorkedTotal".
                if (_payItems == null) return null;
                else return _payItems.FindAll(d => d.FormattedDescription != "WorkedTotal");
            }
        }

        public decimal TotalPayItemsGrossPay =>_payItems != null ? _payItems.Sum(x => x.GrossPay) : 0;
        /// <summary>
        /// Uses that "WorkedTotal" entry's amount, or "0.00" when it is absent or the list is null.
        /// </summary>
        public string PayItemTotal =>_payItems != null ? _payItems.FirstOrDefault(t => t.FormattedDescription == "WorkedTotal")?.FormattedAmount ?? "0.00" : "0.00";

        private bool _hasAnyPayItems;

        public bool HasAnyPayItems
        {
            get => _hasAnyPayItems;
            set => SetProperty(ref _hasAnyPayItems, value);
        }

        /// <summary>
        /// The pay item sum also includes any "WorkedTotal" entry's GrossPay. For example, hours
        /// totaling 100 plus pay items totaling 25.5 format as "125.50".
        /// </summary>
        public decimal TotalGrossPay => TotalPayItemsGrossPay + TotalHoursGrossPay;

        public string FormatedTotalGrossPay => TotalGrossPay.ToString("0.00");
    }

    public class HourDetails : Total
    {
        [JsonProperty("Type")]
        public int Type { get; set; }

        public bool DisplayData => Type == 2;
    }

    public class Total
    {
        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("EarningCodeUid")]
        public string EarningCodeUid { get; set; }

        [JsonProperty("EarningCode")]
        public string EarningCode { get; set; }

        [JsonProperty("EarningDescription")]
        public string EarningDescription { get; set; }

        /// <summary>
        /// Falls back from description to code to name, taking the first non-null. An empty string
        /// counts as a value and stops the chain.
        /// </summary>
        public string FormattedDescription => EarningDescription ?? EarningCode ?? Name;

        [JsonProperty("Amount")]
        public decimal Amount { get; set; }

        public string FormattedAmount => Amount.ToString("0.00");

        [JsonProperty("Start")]
        public DateTime? Start { get; set; }

        [JsonProperty("End")]
        public DateTime? End { get; set; }

        /// <summary>
        /// A JSON null for GrossPay is skipped on input, so it stays 0 and adds nothing to the sums
        /// above.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal GrossPay { get; set; }
    }
}
