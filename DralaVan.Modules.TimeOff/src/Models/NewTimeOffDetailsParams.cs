using System.Reactive.Subjects;

using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.TimeOff.Models;

/// <summary>
/// This is an object to house new time off details params that are passed in on navigation
/// </summary>
public class NewTimeOffDetailsParams
{
	/// <summary>
	/// Payload passed on navigation. Both ids arrive as strings, and CalendarEvent stays null when
	/// it is not passed.
	/// </summary>
	public NewTimeOffDetailsParams(
		string timeOffRequestId,
		string tORDate,
		UserCalendarEventModel? calendarEvent = null)
	{
		TimeOffRequestId = timeOffRequestId;
		TORDate = tORDate;
		CalendarEvent = calendarEvent;
	}

	public string TimeOffRequestId { get; set; }
	public string TORDate { get; set; }
	public UserCalendarEventModel? CalendarEvent { get; set; }
}
