/*
 * Builds a time-card summary page from per-day time-card entries, writing one text line per day,
 * and lets the user open a day's punches or send an issue email about a chosen date. The
 * constructor stores both collections and fills the summary text at once. Both click handlers read
 * the date from the tapped button's binding context, so those buttons must be bound to a DateTime.
 */
using System.Collections.ObjectModel;
using DralaVan.BusinessLogic.Enums;
using DralaVan.BusinessLogic.Services;
using DralaVan.Data.Models;
using DralaVan.Data.ResponseModels;
using DralaVan.Modules.TabBar.Views;
using DralaVan.Shared;
using DralaVan.Shared.Infrastructure;
using Zallaria.Infrastructure.EventTracking;

namespace DralaVan.Modules.TimeCard.Views
{
	public partial class TimeCardDetails : ContentPage
	{
		private ObservableCollection<ApesEvent> _punchEvents;
		private ObservableCollection<TimeCardDetail> _timeCardDetails;

		public TimeCardDetails(ObservableCollection<ApesEvent> punchEvents, ObservableCollection<TimeCardDetail> timeCardDetails)
		{
			InitializeComponent();

			BindingContext = this;
			_punchEvents = punchEvents;
			_timeCardDetails = timeCardDetails;
			Title = Resources.Strings.Resources.TimeCardTitle;

			GetTimeCardDetails();
		}

		#region TimeCard Details

		private void GetTimeCardDetails()
		{
			timeCardDetailString.Text = string.Empty;
			errorReportLabel.IsVisible = false;
			int counter = 1;

			// Each entry appends "Day N - start date", plus the end date when the day number
			// differs. For example, a start on Mar 3 and an end on Mar 4 gives "Day 1 - Mar 3 -
			// Mar 4".
			foreach (var date in _timeCardDetails)
			{
				timeCardDetailString.Text += Resources.Strings.Resources.Day + " " + counter + " - " + date.StartTime.ToString("MMM d");
				if (date.EndTime.Day != date.StartTime.Day)
				{
					timeCardDetailString.Text += $" - {date.EndTime.ToString("MMM d")}";
				}

				if (date.IsDayMissingPunch)
				{
					timeCardDetailString.Text += Resources.Strings.Resources.MissingPunchMessage;
				}
				timeCardDetailString.Text += "\n";
				counter++;
			}
		}

		private async void DateRange_Clicked(object sender, EventArgs e)
		{
			var selectedDate = (DateTime)((Button)sender).BindingContext;

			// Only events whose last punch falls on the chosen calendar date and that have a full
			// last punch event are kept. An empty result still opens the detail page.
			var punches = new ObservableCollection<ApesEvent>(_punchEvents.Where(x =>
				x.LastPunchTime.Date == selectedDate.Date && x.LastPunchEventFull != null));

			await Navigation.PushAsync(new PunchDetail(punches, PunchType.UnidentifiedOut), true);
		}

		private async void ErrorReport_Clicked(object sender, EventArgs e)
		{
			var chosenDate = (DateTime)((Button)sender).BindingContext;

			// Employee and employer values come from the first entry only. If the list is empty,
			// those values are null.
			var hashKeysForEmail = new Dictionary<string, string>
			{
				{Constants.HashTags.EmployeeNumber, _timeCardDetails.FirstOrDefault()?.Employee.EmployeeNumber},
				{Constants.HashTags.EmployerNumber, _timeCardDetails.FirstOrDefault()?.Employer.EmployerNumber},
				{Constants.HashTags.TimecardDateInRange, chosenDate.ToShortDateString()},
				{Constants.HashTags.ZallariaIdentifier, _timeCardDetails.FirstOrDefault()?.Employee.ZallariaIdentifier}
			};

			var email = EmailBuilder.BuildEmail(Constants.EmailRequestType.TimecardIssue, hashKeysForEmail);
			// The modal push runs on the UI thread and is awaited by this handler.
			await App.Current.MainPage.Navigation.PushModalAsync(
				new SendEmail(email.ToList(), Resources.Strings.Resources.TimecardIssueSubjectLine, true));
		}
		#endregion
	}
}
