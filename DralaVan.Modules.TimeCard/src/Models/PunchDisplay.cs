/*
 * Turns a Punch's DateTime string into display text once, inside the constructor: a relative date
 * label and a 12-hour time. The results sit in plain properties with no change notification, so
 * later edits to the Punch are not reflected. A parse failure is sent to the logger and leaves the
 * property null instead of throwing.
 */
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.TimeCard.Models;

/// <summary>
/// Wraps an instance of Punch and computes two properties: PunchDate 
/// and PunchTime.   Placed in to a model class to keep the VieModel
/// light.
/// </summary>
public class PunchDisplay
{
    private readonly Punch _punchModel;
    private readonly ILogger _logger;
    private readonly IAppUtil _appUtil;

    public PunchDisplay(Punch punchModel, ILogger logger, IAppUtil appUtil)
    {
        // Only the punch is null-checked; the logger and app utility are stored as given.
        if (punchModel == null)
        {
            throw new ArgumentNullException(nameof(punchModel));
        }

        _logger = logger;
        _appUtil = appUtil;
        _punchModel = punchModel;
        PunchDate = FormatPunchDate();
        PunchTime = FormatPunchTime();
    }

    public Punch PunchModel => _punchModel;

    private string? _punchTime;
    public string? PunchTime
    {
        get => _punchTime;
        set => _punchTime = value;
    }


    private string? _punchDate;
    public string? PunchDate
    {
        get => _punchDate;
        set => _punchDate = value;
    }

    private string? _punchDateNow;
    /// <summary>
    /// Set only when the punch falls on the current day; otherwise it stays null.
    /// </summary>
    public string? PunchDateNow
    {
        get => _punchDateNow;
        set => _punchDateNow = value;
    }

    /// <summary>
    /// Written only by FormatPunchTime, so it keeps its default MinValue when the string is blank
    /// or parsing fails.
    /// </summary>
    public DateTime PunchDateTime { get; private set; }

    private string? FormatPunchDate()
    {
        try
        {
            if (string.IsNullOrWhiteSpace(_punchModel.DateTime))
            {
                return string.Empty;
            }

            var date = DateTime.Parse(_punchModel.DateTime, null, System.Globalization.DateTimeStyles.RoundtripKind);

            if (date == DateTime.MinValue)
            {
                return string.Empty;
            }

            var culture = new System.Globalization.CultureInfo("en-US");
            // The server clock is preferred, and the local clock is used only when ServerTime is
            // unset (MinValue).
            var currentDate = _appUtil.ServerTime != DateTime.MinValue ? _appUtil.ServerTime : DateTime.Now;
            // Only the calendar dates are subtracted, so a punch at 23:50 checked at 00:10 gives 1
            // day. A punch dated in the future gives a negative count and falls through to the
            // full weekday format.
            var days = currentDate.Date.Subtract(date.Date).Days;

            if (days == 0)
            {
                // Uses the local clock even when the day difference was measured against server
                // time.
                PunchDateNow = DateTime.Now.ToString("dddd MMM dd, hh:mm tt", culture);
                return TextHelper.GetText("Today");
            }
            else if (days == 1)
            {
                // The localized text is used as a format string, with the punch date passed as its
                // {0} argument.
                return string.Format(TextHelper.GetText("Yesterday"), date);
            }

            
            return date.ToString("dddd MMM dd", culture);
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            return null;
        }
    }

    private string? FormatPunchTime()
    {
        try
        {
            if (string.IsNullOrWhiteSpace(_punchModel.DateTime))
            {
                return string.Empty;
            }

            // If a Z appears, the last character is dropped before conversion, so a UTC stamp
            // ending in Z shows its clock time as written rather than shifted to local time.
            if(_punchModel.DateTime.ToUpper().Contains("Z"))
            {
                PunchDateTime = Convert.ToDateTime(_punchModel.DateTime.Substring(0, _punchModel.DateTime.Length - 1));
            }
            else
            {
                PunchDateTime = Convert.ToDateTime(_punchModel.DateTime);
            }

            if (PunchDateTime == DateTime.MinValue)
            {
                return string.Empty;
            }

            var culture = new System.Globalization.CultureInfo("en-US");
            // For example, 14:05 becomes "02:05 PM".
            return PunchDateTime.ToString("hh:mm tt", culture);
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            return null;
        }
    }
}
