/*
 * A notification sent to an employee, with read-only properties that format its send time for
 * display.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using DralaVan.Modules.TasksAndNotifications.Helpers;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.TasksAndNotifications.Models;

public class EmployeeNotification
{
	public Guid Id { get; set; }
	public string NotificationType { get; set; }
	public DateTime NotificationSentDateTime { get; set; }
	public string Message { get; set; }
	public string MessageDetail { get; set; }
	public string TargetUrlFormat { get; set; }
	public int ClientId { get; set; }
	public long EmployeeId { get; set; }
	public string InitiatedByUserName { get; set; }

	public string DisplayDayFormatted
	{
		get
		{
			// Only local calendar dates are compared, so the hour of sending does not matter and a
			// distance of 0 never reaches the switch.
			if (DateTime.Now.Date == NotificationSentDateTime.Date)
				return TextHelper.GetText("Today").Trim() + " -";

			var notificationDayDistance = (int)(DateTime.Now.Date - NotificationSentDateTime.Date).TotalDays;
			switch (notificationDayDistance)
			{
				case 1:
					return TextHelper.GetText("Yesterday").Trim() + " -";
				// A send date one day ahead gives a distance of -1 and is also shown as today.
				case -1:
					return TextHelper.GetText("Today").Trim() + " -";
				default:
					// Any other distance, such as 5, gives "5 " plus the lowercased DaysAgo text
					// and " - ".
					return $"{notificationDayDistance} {TextHelper.GetText("DaysAgo").ToLower()} - ";
			}
		}
	}

	public string DisplayDateTime => NotificationSentDateTime.ToString("MMM dd, yyyy");
	/// <summary>
	/// "g" is the current culture's short date followed by its short time.
	/// </summary>
	public string DisplayDetailsDateTime => NotificationSentDateTime.ToString("g");
}
