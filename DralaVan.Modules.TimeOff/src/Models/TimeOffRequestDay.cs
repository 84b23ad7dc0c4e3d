/*
 * Editable, bindable day of a time-off request. Hours and HoursFormatted stay in step: setting
 * Hours writes a two-decimal en-US string, and setting that string parses it back into the hours
 * field. Day, date and time-span text use a fixed en-US culture, and schedule data and default
 * hours sit beside the serialized fields.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models;

public class TimeOffRequestDay : ObservableObject {
    private CultureInfo _defaultCulture = new CultureInfo("en-US");
    private decimal _hoursFormattedDecimal;
    private bool _isHoursEnabled = true;

    [JsonProperty("date")]
    public DateTime Date { get; set; }

    [JsonProperty("startTime")]
    public DateTime? StartTime { get; set; }

    public TimeSpan StartTimeSpan { get; set; }

    public TimeSpan DefaultStartTimeSpan { get; set; }
    public TimeSpan EndTimeSpan { get; set; }
    public TimeSpan DefaultEndTimeSpan { get; set; }

    [JsonProperty("endTime")]
    public DateTime? EndTime { get; set; }

    private decimal _hours;

    /// <summary>
    /// Setting 7.5 raises a change for Hours, then stores "7.50" in HoursFormatted, whose setter
    /// writes 7.50 back into _hours.
    /// </summary>
    [JsonProperty("hours")]
    public decimal Hours {
        get => _hours;
        set {
            SetProperty(ref _hours, value);
            HoursFormatted = _hours.ToString("#0.00", _defaultCulture);
        }
    }

    private decimal _defaultHours;
    public decimal DefaultHours {
        get => _defaultHours;
        set => SetProperty(ref _defaultHours, value);
    }

    [JsonProperty("minutes")]
    public int Minutes { get; set; }

    private bool? _isPartial;

    [JsonProperty("isPartial")]
    public bool? IsPartial {
        // Reads as false when no value was set, so callers never see null from the getter.
        get => _isPartial ?? false;
        set => _isPartial = value;
    }

    public List<ScheduleInfo> Schedules { get; set; }

    public decimal TotalWorkHours { get; set; }

    public bool HasScheduleOnDay { get; set; }

    public string DayDisplay => Date.ToString("dddd", _defaultCulture);

    public string DateDisplay => Date.ToString("MMM dd", _defaultCulture);

    /// <summary>
    /// A missing start or end leaves that side blank around the dash.
    /// </summary>
    public string TimeOffSpanDisplay =>
        StartTime?.ToString("hh:mm tt", _defaultCulture) + " – " + EndTime?.ToString("hh:mm tt", _defaultCulture);

    public string HoursFormatted {
        get => _hoursFormatted;
        set {
            SetProperty(ref _hoursFormatted, value);

            // Writes the field directly rather than through Hours, so the two setters don't call
            // each other in a loop.
            _hours = ParseDecimalInvariant(_hoursFormatted);
        }
    }

    /// <summary>
    /// Swaps commas for periods when the current culture uses a comma separator, so "7,5" becomes
    /// 7.5 under en-US parsing; text that still fails to parse yields zero.
    /// </summary>
    private decimal ParseDecimalInvariant(string input) {
        if (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == ",") input = input.Replace(',', '.');

        if (!decimal.TryParse(input, NumberStyles.Any, _defaultCulture, out var result)) return decimal.Zero;

        return result;
    }

    public bool IsHoursEnabled {
        get => _isHoursEnabled;
        set => SetProperty(ref _isHoursEnabled, value);
    }

    private string _hoursFormatted;
}
