/*
 * Observable day entry for a pay period view. It holds day and date strings, the date itself, a
 * selection flag, hour rows, a day total, hour input and a delete flag.
 */
using System;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.TimeCard.Models
{
    public partial class PayPeriod : ObservableObject
    {
        public string DayString { get; set; }

        public string DateString { get; set; }

        public DateTime Date { get; set; }

        [ObservableProperty]
        private bool _isSelected;

        [ObservableProperty]
        private ObservableCollection<PayPeriodHours> _punchHours;

        /// <summary>
        /// The total starts as the string "0.0", and nothing here recomputes it from PunchHours.
        /// </summary>
        [ObservableProperty]
        private string _totalDayPunchHours = "0.0";

        [ObservableProperty]
        private string _hourInput;

        [ObservableProperty]
        private bool _isHourRowToDelete;
    }
}
