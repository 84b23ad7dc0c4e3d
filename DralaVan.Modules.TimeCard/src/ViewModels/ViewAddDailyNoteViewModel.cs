/*
 * Backs a page that shows one employee's daily note and saves edits to it. Navigation passes the
 * DailyNote in the "dailyNote" query parameter, and Initialize must run after that so it can fill
 * Date, Note and the counter and start the feature-flag lookup. Each change to Note refreshes the
 * counter. The checkbox command toggles IsSelected, which SaveDailyNote copies into the note's
 * SendNotification before posting it through the time card service.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Net;

namespace DralaVan.Modules.TimeCard.ViewModels
{
	[QueryProperty(nameof(EmployeeDailyNote), "dailyNote")]
	public partial class ViewAddDailyNoteViewModel : ViewModelBase, ITapLock
	{
		private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
		private readonly IAuthenticatedApimClient _apimClient;
		private readonly IAppUtil _appUtil;
		private readonly ILogger _logger;
		private readonly IActivityIndicator _activityIndicator;
		private readonly IToast _toastHelper;
		private readonly IAlertsHelper _alertsHelper;

		[ObservableProperty]
		private string _noteCharactersLeft;

		[ObservableProperty]
		private string _date;

		[ObservableProperty]
		private string _note;

		[ObservableProperty]
		private bool _notificationEnabled;

		[ObservableProperty]
		private bool _isSelected;

		/// <summary>
		/// Set from the "dailyNote" query parameter. Initialize and SaveDailyNote read it without a
		/// null check, so it must be set before either runs.
		/// </summary>
		[ObservableProperty]
		private DailyNote _employeeDailyNote;

		public TapLockVars TapLockVars { get; set; }

		/// <summary>
		/// Used here only as the denominator in the counter text.
		/// </summary>
		private readonly int MaxNoteLength = 300;

		public ViewAddDailyNoteViewModel(
			IAppUtil appUtil,
			IMobileAuthHcmClient mobileAuthHcmClient,
			IAuthenticatedApimClient apimClient,
			ILogger logger,
			IActivityIndicator activityIndicator,
			IToast toastHelper,
			IAlertsHelper alertsHelper)
		{
			_appUtil = appUtil;
			_mobileAuthHcmClient = mobileAuthHcmClient;
			_apimClient = apimClient;
			_logger = logger;
			_activityIndicator = activityIndicator;
			_toastHelper = toastHelper;
			_alertsHelper = alertsHelper;
		}

		public void Initialize()
		{
			Date = DateTimeHelper.Get_enUS_ShortDateString(EmployeeDailyNote.Date);
			// A null note becomes an empty string, so the counter can read Note.Length.
			if (EmployeeDailyNote.Note != null)
			{
				Note = EmployeeDailyNote.Note;
			}
			else
			{
				Note = "";
			}
			UpdateCharLeft();
			// This call is not awaited, so Initialize returns before the flag arrives.
			GetNotificationFF();
		}

		public void OnNavigatedTo()
		{
		}

		private void UpdateCharLeft()
		{
			// Shows the characters typed against the maximum; for example, 42 characters gives
			// "42/300".
			NoteCharactersLeft = $"{Note.Length}/{MaxNoteLength}";
		}

		[RelayCommand]
		private void CheckBoxTapped()
		{
			IsSelected = !IsSelected;
		}

		[RelayCommand]
		private async void SaveDailyNote()
		{
			// A null or empty note is rejected before any network call.
			if (string.IsNullOrEmpty(Note))
			{
				await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("EmptyNoteError"), TextHelper.GetText("Ok"));
				return;
			}
			// Edits are written into the same object that navigation passed in.
			EmployeeDailyNote.Note = Note;
			EmployeeDailyNote.SendNotification = IsSelected;
			try
			{
				_activityIndicator.ShowActivityIndicator();
				var saveNoteResponse = await _apimClient.CreateService<ITimeCardService>().SaveDailyNote(EmployeeDailyNote);
				// Only 200 OK counts as success. Any other status shows an alert and leaves the
				// page open.
				if (saveNoteResponse.StatusCode == HttpStatusCode.OK)
				{
					_activityIndicator.HideActivityIndicator();
					_toastHelper.ShowToast(TextHelper.GetText("DailyNoteSaved"), true, true, false);
					await GoBack();
				}
				else
				{
					_activityIndicator.HideActivityIndicator();
					await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("ErrorSavingNote"), TextHelper.GetText("Ok"));
				}
			}
			catch (Exception e)
			{
				_logger.ReportException(e);
				_activityIndicator.HideActivityIndicator();
				await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("ErrorSavingNote"), TextHelper.GetText("Ok"));
			}
		}

		private async void GetNotificationFF()
		{
			try
			{
				// The flag is looked up by the selected client's id. If the call fails, the error
				// is logged and NotificationEnabled keeps its previous value.
				NotificationEnabled = await _apimClient.CreateService<ITimeCardService>().GetWorkLocationFeatureFlag(_appUtil.SelectedClient.ClientId, "sendDailyNoteToManager");
			}
			catch (Exception e)
			{
				_logger.ReportException(e);
			}
		}

		partial void OnNoteChanged(string value)
		{
			// Generated hook that runs on every set of Note, including the one in Initialize.
			if (value != null)
			{
				NoteCharactersLeft = $"{Note.Length}/{MaxNoteLength}";
			}
		}
	}
}
