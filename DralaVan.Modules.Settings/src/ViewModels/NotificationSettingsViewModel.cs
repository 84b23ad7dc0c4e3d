/*
 * Backs a notification settings screen. It loads the user's notification preferences from the push
 * notification service, groups them by category for display, and sends changes back either one
 * message key at a time or as a single switch for everything. _currentSettings holds the server
 * copy that toggles compare against and update, and PreferencesDisplay is rebuilt from it minus
 * the keys in HiddenNotificationList, which comes from feature flags, plan and permissions. The
 * upcoming-shift minute reminders are a picker: a new SelectedDuration turns the old reminder key
 * off and the new one on. For users with scheduling access, schedule changes are also sent as one
 * SchedulingNotificationPreferencesModel to the scheduling service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using DralaVan.Modules.Settings.Helpers;
using DralaVan.Modules.Settings.Models;
using DralaVan.Modules.Settings.Services;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Notifications;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Threading.Tasks;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Enums;

namespace DralaVan.Modules.Settings.ViewModels
{
    public partial class NotificationSettingsViewModel : ViewModelBase
    {
        readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAuthenticatedApimClient _apimClient;
        readonly IAppUtil _appUtil;
        readonly IAppSettings _appSettings;
        readonly IDeviceLanguage _deviceLanguage;
        readonly ILogger _logger;
        readonly IAlertsHelper _alertsHelper;
        readonly IActivityIndicator _activityIndicator;        
        /// <summary>
        /// Created from the HCM client in the constructor; LoadData reads through it, and both
        /// update methods write through it.
        /// </summary>
        readonly IPushNotificationService _pushNotificationService;
        /// <summary>
        /// Created only for users with scheduling or scheduling-admin access and left null
        /// otherwise; UpdateSchedulingNotification and GetRestoreFeatureFLag call it inside try
        /// blocks that return false or leave the restore flag off when the call throws.
        /// </summary>
        private readonly ISchedulingNotificationsService _schedulingNotificationsService;

        /// <summary>
        /// Drives the retry, no-records and no-data states; LoadData, RetryCommand and HandleError
        /// set its flags.
        /// </summary>
        [ObservableProperty]
        RefreshObject refreshObj;

        /// <summary>
        /// Groups in screen order, rebuilt on each DisplayNotificationPreferences call and then
        /// copied into PreferencesDisplay.
        /// </summary>
        List<MobilePreferencesDisplay> _displayList;        

        [ObservableProperty]
        bool hasBackButton;

        [ObservableProperty]
        bool hasNotificationSettings;

        /// <summary>
        /// Set by DisplayNotificationPreferences from the server rows and changed by the user
        /// through the master switch.
        /// </summary>
        [ObservableProperty]
        bool isMasterSwitchOn;

        /// <summary>
        /// Filled by HideSchedulingNotificationSettings. Index 0 is the Disabled text and indexes 1
        /// to 4 are 30, 60, 90 and 120 minutes, which DisplayNotificationPreferences relies on.
        /// </summary>
        [ObservableProperty]
        List<string> pickerData;

        /// <summary>
        /// Backing field for SelectedDuration; DisplayNotificationPreferences writes it through
        /// SetProperty directly, and UpdateSchedulingNotification reads it to pick the minutes
        /// value.
        /// </summary>
        string selectedDuration;

        /// <summary>
        /// Message keys whose rows are left out of the display; those rows still count toward the
        /// master switch state and the reminder key.
        /// </summary>
        [ObservableProperty]
        List<string> hiddenNotificationList;

        /// <summary>
        /// Message key of the minute reminder that is on, such as "Upcoming Shift 60 Mins Before",
        /// or null when none is; HandleDurationChanged turns this key off before turning the new
        /// one on.
        /// </summary>
        [ObservableProperty]
        string currentSelectedReminderKey;

        /// <summary>
        /// Last preferences read from the server. Toggles compare display items against it and
        /// write accepted changes into it, and UpdateSchedulingNotification builds its request from
        /// it.
        /// </summary>
        NotificationSettings _currentSettings;

        [ObservableProperty]
        ObservableCollection<MobilePreferencesDisplay> preferencesDisplay;

        /// <summary>
        /// False until the remote flag answers "true"; HasRestoreSchedule needs it before the
        /// restore-failed row can be shown.
        /// </summary>
        bool _isRestoreShiftEnabled;

        public NotificationSettingsViewModel(IAuthenticatedApimClient apimClient, IMobileAuthHcmClient mobileAuthHcmClient, IAppUtil appUtil,
                                             IAppSettings appSettings, IDeviceLanguage deviceLanguage, ILogger logger, IAlertsHelper alertsHelper,
                                             IActivityIndicator activityIndicator)
        {
            this._mobileAuthHcmClient = mobileAuthHcmClient;
            _apimClient = apimClient;
            _appUtil = appUtil;
            _appSettings = appSettings;
            _deviceLanguage = deviceLanguage;
            _logger = logger;
            _alertsHelper = alertsHelper;
            _activityIndicator = activityIndicator;
            _pushNotificationService = _mobileAuthHcmClient.CreateService<IPushNotificationService>();

            // Stays false until LoadData gets at least one notification, so both toggle commands
            // do nothing while the screen is filling.
            ViewLoaded = false;
            if (_appUtil.AuthorizedAccess.HasZallariaScheduling || _appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin)
                _schedulingNotificationsService = _apimClient.CreateService<ISchedulingNotificationsService>();


            HasBackButton = true;
            RefreshObj = new RefreshObject {DataRefresh = false, IsNoRecordsTextVisible = true};

            RetryCommand = new Command(async () =>
            {
                // Clears the error view state before loading again.
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await LoadData();
            });

            MasterSwitchToggleCommand = new Command(async () =>
            {
                // Toggles raised before ViewLoaded, while rows are first being bound, are ignored.
                if (ViewLoaded)
                {
                    await ToggleAllNotifications();
                }
            });
            // Not awaited: it runs until its first await, and rebuilds HiddenNotificationList when
            // the flag answer arrives.
            GetRestoreFeatureFLag();
            // Built with whatever the restore flag holds at this point, and also fills PickerData,
            // which DisplayNotificationPreferences indexes.
            HiddenNotificationList = HideSchedulingNotificationSettings();
            IndividualSwitchToggleCommand =
                new Command<NotificationSettingsDisplayItem>(async obj =>
                {
                    // Single toggles are ignored while the master switch is off, since the rows
                    // are cleared then.
                    if (IsMasterSwitchOn && ViewLoaded)
                    {
                        await ToggleSingleNotification(obj);
                    }
                });
            // Not awaited, so the constructor returns before the preferences arrive.
            _ = LoadData();
        }

        #region Properties
        public string SelectedDuration
        {
            get => selectedDuration;
            set
            {
                // A null value or the same value does not send anything. The list build stores the
                // server's duration in the field, so only a chosen duration is sent.
                if (value != selectedDuration && value != null)
                {
                    // HandleDurationChanged is async void and runs up to its first await before
                    // SetProperty below stores the value.
                    HandleDurationChanged(value);
                }

                SetProperty(ref selectedDuration, value);

            }
        }
        public ICommand RetryCommand { get; set; }

        public ICommand IndividualSwitchToggleCommand { get; set; }

        public ICommand MasterSwitchToggleCommand { get; set; }

        /// <summary>
        /// Cleared when the user cancels the disable prompt; ToggleAllNotifications uses it to skip
        /// the toggle caused by putting the switch back.
        /// </summary>
        public bool DisableConfirmed = true;

        /// <summary>
        /// Set once a load returns at least one notification; both toggle commands check it.
        /// </summary>
        public bool ViewLoaded;

        #endregion

        private async Task LoadData()
        {
            HasNotificationSettings = false;
            // Preferences are requested with the UI culture name in lower case, for example
            // "en-us".
            var culture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture.ToString().ToLower();
            HttpResponseMessage res = null;
            try
            {
                res = await _pushNotificationService.GetNotificationPreferences(culture);
            }
            catch (AppNetworkError)
            {
                // An unreachable server takes the failed answer's branch below; the error has reported itself.
            }
            // A null response from a network error and any non-200 status both lead to the retry
            // state; a 200 with no notifications shows the no-data state instead.
            if (res?.StatusCode == HttpStatusCode.OK)
            {
                var notificationData = await ServiceHelper<NotificationSettings>.ReadResponse(res);

                if (notificationData != null && notificationData.Notifications != null && notificationData.Notifications.Any())
                {
                    RefreshObj.IsNoRecordsTextVisible = false;
                    // Stored before display so later toggles compare against this copy.
                    this._currentSettings = notificationData;
                    DisplayNotificationPreferences(notificationData);
                    HasNotificationSettings = true;
                    ViewLoaded = true;
                }
                else
                {
                    HasNotificationSettings = false;
                    PreferencesDisplay = null;
                    RefreshObj.IsNoDataFound = true;
                }
            }
            else
            {
                HasNotificationSettings = false;
                PreferencesDisplay = null;
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
            }
        }

        private void DisplayNotificationPreferences(NotificationSettings data)
        {
            // Rows are grouped by runs of equal Category in server order, so a category that comes
            // back after another one starts a second group. The first group takes the first row's
            // category before any filtering and is added even if none of its rows pass.
            var prevCat = data.Notifications[0].Category;

            _displayList = new List<MobilePreferencesDisplay>();

            MobilePreferencesDisplay prefDisplay = new MobilePreferencesDisplay();

            prefDisplay.Items = new List<NotificationSettingsDisplayItem>();
            prefDisplay.Category = prevCat;
            prefDisplay.CategoryKey = prevCat;
            foreach (var row in data.Notifications)
            {
                // Without HasZallariaScheduling, schedule rows are dropped even for scheduling
                // admins.
                if (!_appUtil.AuthorizedAccess.HasZallariaScheduling && (row.Category == "Schedule" || row.Category == "Manage Schedule"))
                    continue;

                if (prevCat.Equals(row.Category))
                {
                    // Any "Mins Before" row that is on becomes the reminder key, hidden or not,
                    // and the last such row wins. The key is not cleared first, so a value from an
                    // earlier call stays when no row is on.
                    if (row.MessageKey.Contains("Mins Before") && row.AllowNotification)
                        CurrentSelectedReminderKey = row.MessageKey;

                    if (!HiddenNotificationList.Contains(row.MessageKey))
                    {
                        prefDisplay.Items.Add(AddItem(row));
                    }
                }
                else
                {
                    if (row.MessageKey.Contains("Mins Before") && row.AllowNotification)
                        CurrentSelectedReminderKey = row.MessageKey;

                    // A hidden row that would start a new category neither closes the current
                    // group nor moves prevCat, so the next visible row of that category starts the
                    // group instead.
                    if (!HiddenNotificationList.Contains(row.MessageKey))
                    {
                        _displayList.Add(prefDisplay);
                        prefDisplay = new MobilePreferencesDisplay();
                        prefDisplay.Items = new List<NotificationSettingsDisplayItem>();
                        prefDisplay.Category = row.Category;
                        prefDisplay.CategoryKey = row.Category;

                        prefDisplay.Items.Add(AddItem(row));
                        prevCat = row.Category;
                    }
                }
            }

            // Closes the last group, which the loop never adds itself.
            _displayList.Add(prefDisplay);


            // Example: key "Upcoming Shift 90 Mins Before" selects PickerData[3], "90 mins", and
            // no key selects PickerData[0], the Disabled text. A key not in the switch leaves the
            // duration as it was.
            if (CurrentSelectedReminderKey == null)
            {
                SetProperty(ref selectedDuration, PickerData[0], nameof(SelectedDuration));
            }
            else
            {
                switch (CurrentSelectedReminderKey)
                {
                    case "Upcoming Shift 30 Mins Before":
    
                        SetProperty(ref selectedDuration, PickerData[1], nameof(SelectedDuration));
                        break;
                    case "Upcoming Shift 60 Mins Before":

                        SetProperty(ref selectedDuration, PickerData[2], nameof(SelectedDuration));
                        break;
                    case "Upcoming Shift 90 Mins Before":

                        SetProperty(ref selectedDuration, PickerData[3], nameof(SelectedDuration));
                        break;
                    case "Upcoming Shift 120 Mins Before":

                        SetProperty(ref selectedDuration, PickerData[4], nameof(SelectedDuration));
                        break;
                }
            }



            PreferencesDisplay = new ObservableCollection<MobilePreferencesDisplay>(_displayList);

            // The master switch is on when any notification, shown or hidden, is allowed; when it
            // is off, the groups are cleared so no rows appear.
            var masterSwitchState = data.Notifications.Any(n => n.AllowNotification);
            if (!masterSwitchState.Equals(IsMasterSwitchOn))
                IsMasterSwitchOn = masterSwitchState;
            if (!IsMasterSwitchOn)
                PreferencesDisplay.Clear();
            RefreshObj.IsNoRecordsTextVisible = false;
            HasNotificationSettings = true;
        }

        /// <summary>
        /// Copies one server row into a display item; the "Mins Before" check marks the minute
        /// reminders.
        /// </summary>
        NotificationSettingsDisplayItem AddItem(NotificationData notification)
        {
            return new NotificationSettingsDisplayItem
            {
                AllowNotification = notification.AllowNotification,
                HelpText = notification.HelpText,
                Text = notification.LabelText,
                Id = notification.Id,
                HasText = !string.IsNullOrEmpty(notification.LabelText),
                HasHelpText = !string.IsNullOrEmpty(notification.HelpText),
                IsUpcomingShiftReminder = notification.MessageKey.Contains("Mins Before")
            };
        }

        /// <summary>
        /// Puts the screen into the same retry state that LoadData uses for a failed request.
        /// </summary>
        public void HandleError()
        {
            HasNotificationSettings = false;
            RefreshObj.DataRefresh = true;
            RefreshObj.IsNoRecordsTextVisible = false;
        }

        /// <summary>
        /// Reads IsMasterSwitchOn as the state just chosen: off asks before disabling everything,
        /// and on enables everything.
        /// </summary>
        private async Task ToggleAllNotifications()
        {
            // A false flag means the last cancel put the switch back; the toggle from that revert
            // only resets the flag.
            if (!DisableConfirmed)
            {
                DisableConfirmed = true;
                return;
            }

            if (!IsMasterSwitchOn)
            {
                // Stores the answer, so a cancel leaves the flag false for the revert below.
                DisableConfirmed = await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("DisablePushNotifications"), TextHelper.GetText("DisablePushNotificationsMessage"), ResourceHelper.GetText("Ok"), ResourceHelper.GetText("Cancel"));
                if (DisableConfirmed)
                {
                    PreferencesDisplay.Clear();
                    // The local copy is marked off too, so later single-toggle comparisons match
                    // what was sent.
                    foreach (var notification in _currentSettings.Notifications)
                        notification.AllowNotification = IsMasterSwitchOn;
                    await UpdateNotificationPreferences(IsMasterSwitchOn);
                }
                else
                {
                    // Puts the switch back on; the toggle this may cause is absorbed by the
                    // DisableConfirmed check above.
                    IsMasterSwitchOn = !IsMasterSwitchOn;
                }
            }
            else
            {
                PreferencesDisplay.Clear();
                // The lambda assigns and returns IsMasterSwitchOn, which is true in this branch,
                // so All visits every row and sets each one to allowed.
                _currentSettings.Notifications.All(c => c.AllowNotification = IsMasterSwitchOn);
                await UpdateNotificationPreferences(IsMasterSwitchOn);

                // After enabling every key, the upcoming-shift reminders are sent off, the picker
                // is reset to Disabled, and the screen reloads from the server.
                if (IsMasterSwitchOn)
                {
                    await DisableShiftReminderNotifications();
                    await LoadData();
                }
                // Redraws from _currentSettings, which LoadData replaced if its request succeeded.
                DisplayNotificationPreferences(_currentSettings);

            }
        }

        /// <summary>
        /// The item's AllowNotification already holds the switch's new value, while the server copy
        /// still has the old one; only a difference between them sends a request.
        /// </summary>
        private async Task ToggleSingleNotification(NotificationSettingsDisplayItem item)
        {            
            var currentRecord = _currentSettings.Notifications.First(x => x.Id == item.Id);
            // Groups are matched by category ignoring case, then the item is looked up again by Id
            // inside that group.
            var notificationList = PreferencesDisplay.FirstOrDefault(y => y.CategoryKey.ToLower().Equals(currentRecord.Category.ToLower()));
            var newRecord = notificationList.Items.First(t => t.Id == item.Id);

            if (currentRecord.AllowNotification != newRecord.AllowNotification)
            {
                // Counts as success only for status 200 with a body of exactly "true".
                if (await UpdateNotificationPreferencesByMessageName(newRecord.AllowNotification, currentRecord.MessageKey, true))
                {
                    currentRecord.AllowNotification = newRecord.AllowNotification;
                    // && binds before ||, so a Manage Schedule row takes this path without the
                    // access check; DisplayNotificationPreferences shows both categories only to
                    // users with HasZallariaScheduling, so such rows already come with that
                    // access.
                    if ((_appUtil.AuthorizedAccess.HasZallariaScheduling || _appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin)
                        && currentRecord.Category == "Schedule" || currentRecord.Category == "Manage Schedule")
                    {
                        var updated = await UpdateSchedulingNotification();
                        if (!updated)
                        {
                            // This undoes the notification-service change when the scheduling sync
                            // reports failure, and puts the record and the switch back with it.
                            await UpdateNotificationPreferencesByMessageName(!newRecord.AllowNotification, currentRecord.MessageKey, true);
                            currentRecord.AllowNotification = !newRecord.AllowNotification;
                            newRecord.AllowNotification = currentRecord.AllowNotification;
                        }
                    }
                }
                else
                {
                    // Rejected or failed update: the switch shows the stored value again.
                    newRecord.AllowNotification = currentRecord.AllowNotification;
                }
            }
        }

        /// <summary>
        /// Sends one enabled flag for all of the user's notifications; success is a 200 status, and
        /// on iOS it also marks the switch as changed in app settings. Errors are logged and shown
        /// as alerts, not thrown.
        /// </summary>
        private async Task<bool> UpdateNotificationPreferences(bool Enabled)
        {
            _activityIndicator?.ShowActivityIndicator();
            bool result = false;

            try
            {
                var res = await _pushNotificationService.UpdateNotificationPreferences(_appUtil.UserInfo.UserId, Enabled);
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    var msg = await res.Content.ReadAsStringAsync();
                    result = true;
                    if (Device.RuntimePlatform == Device.iOS)
                        _appSettings.PushNotificationsSwitchUpdated = true;
                }
                else
                {
                    await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), ResourceHelper.GetText("UnknownError"), ResourceHelper.GetText("Ok"));
                }
            }
            catch (AppNetworkError ane)
            {
                _logger.ReportException(ane);
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), ResourceHelper.GetText("UnknownError"), ResourceHelper.GetText("Ok"));
            }
            finally
            {
                _activityIndicator?.HideActivityIndicator();
            }

            return result;
        }

        /// <summary>
        /// showIndicator lets a caller that sends several keys hold one indicator around the whole
        /// batch, as DisableShiftReminderNotifications does. Errors are logged and shown as alerts,
        /// not thrown.
        /// </summary>
        private async Task<bool> UpdateNotificationPreferencesByMessageName(bool isToggled, string messageKey, bool showIndicator = true)
        {
            if (showIndicator)
                _activityIndicator?.ShowActivityIndicator();
            bool result = false;

            try
            {
                var res = await _pushNotificationService.UpdateNotificationPreferencesByMessageName(_appUtil.UserInfo.UserId, messageKey, isToggled);
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    var response = await res.Content.ReadAsStringAsync();
                    // The comparison is exact and case-sensitive, so a body of "True" counts as
                    // failure.
                    result = response.Equals("true");
                    if (Device.RuntimePlatform == Device.iOS)
                        _appSettings.PushNotificationsSwitchUpdated = true;
                }
                else
                {
                    await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), ResourceHelper.GetText("UnknownError"), ResourceHelper.GetText("Ok"));
                }
            }
            catch (AppNetworkError ane)
            {
                _logger.ReportException(ane);
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), ResourceHelper.GetText("UnknownError"), ResourceHelper.GetText("Ok"));
            }
            finally
            {
                if (showIndicator)
                    _activityIndicator?.HideActivityIndicator();
            }

            return result;
        }

        /// <summary>
        /// Callers cannot await it, and the results of its calls are not checked. Example: moving
        /// from 30 to 90 minutes sends false for "Upcoming Shift 30 Mins Before", then true for
        /// "Upcoming Shift 90 Mins Before", then stores the new key. Any other value, such as the
        /// Disabled text, only turns the current key off and leaves CurrentSelectedReminderKey as
        /// it was.
        /// </summary>
        async void HandleDurationChanged(string value)
        {
            switch (value)
            {
                case "30 mins":
                    if (CurrentSelectedReminderKey != null)
                        await UpdateNotificationPreferencesByMessageName(false, CurrentSelectedReminderKey);

                    await UpdateNotificationPreferencesByMessageName(true, "Upcoming Shift 30 Mins Before");
                    CurrentSelectedReminderKey = "Upcoming Shift 30 Mins Before";
                    break;

                case "60 mins":
                    if (CurrentSelectedReminderKey != null)
                        await UpdateNotificationPreferencesByMessageName(false, CurrentSelectedReminderKey);

                    await UpdateNotificationPreferencesByMessageName(true, "Upcoming Shift 60 Mins Before");
                    CurrentSelectedReminderKey = "Upcoming Shift 60 Mins Before";
                    break;
                case "90 mins":
                    if (CurrentSelectedReminderKey != null)
                        await UpdateNotificationPreferencesByMessageName(false, CurrentSelectedReminderKey);

                    await UpdateNotificationPreferencesByMessageName(true, "Upcoming Shift 90 Mins Before");
                    CurrentSelectedReminderKey = "Upcoming Shift 90 Mins Before";
                    break;
                case "120 mins":
                    if (CurrentSelectedReminderKey != null)
                        await UpdateNotificationPreferencesByMessageName(false, CurrentSelectedReminderKey);

                    await UpdateNotificationPreferencesByMessageName(true, "Upcoming Shift 120 Mins Before");
                    CurrentSelectedReminderKey = "Upcoming Shift 120 Mins Before";
                    break;
                default:
                    if (CurrentSelectedReminderKey != null)
                        await UpdateNotificationPreferencesByMessageName(false, CurrentSelectedReminderKey);
                    break;
            }
            // The scheduling request takes its minutes from selectedDuration, not from
            // _currentSettings, which these calls do not update.
            if (_appUtil.AuthorizedAccess.HasZallariaScheduling || _appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin)
                await UpdateSchedulingNotification();
        }

        /// <summary>
        /// Sends all five upcoming-shift reminder keys off, each without its own indicator so one
        /// indicator covers the batch. The results are not checked, so it returns true once every
        /// call has returned.
        /// </summary>
        private async Task<bool> DisableShiftReminderNotifications()
        {
            try
            {
                _activityIndicator?.ShowActivityIndicator();
                await UpdateNotificationPreferencesByMessageName(false, "Upcoming Shift A Day Before", false);

                await UpdateNotificationPreferencesByMessageName(false, "Upcoming Shift 30 Mins Before", false);

                await UpdateNotificationPreferencesByMessageName(false, "Upcoming Shift 60 Mins Before", false);

                await UpdateNotificationPreferencesByMessageName(false, "Upcoming Shift 90 Mins Before", false);

                await UpdateNotificationPreferencesByMessageName(false, "Upcoming Shift 120 Mins Before", false);

                // When the value changes, this goes through the setter, which starts
                // HandleDurationChanged while CurrentSelectedReminderKey still holds the old key,
                // before the next line clears it.
                SelectedDuration = TextHelper.GetText("Disabled");
                CurrentSelectedReminderKey = null;

                _activityIndicator?.HideActivityIndicator();

                return true;
            }
            catch (Exception e)
            {
                _activityIndicator?.HideActivityIndicator();
                _logger.ReportException(e);
                return false;
            }
        }

        /// <summary>
        /// Builds the full scheduling preference set and sends it in one request, returning false
        /// on any thrown error. First throws when no row has its key, which ends in the outer
        /// catch; the open-shift and acknowledgment keys use FirstOrDefault and treat a missing row
        /// as off.
        /// </summary>
        private async Task<bool> UpdateSchedulingNotification()
        {
            try
            {
                var switches = new SchedulingNotificationPreferencesModel();

                var requestsSection = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.RequestsSection];
                var manageRequests = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.ManageRequests];
                var openShiftRequest = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.OpenShiftRequest];
                var tradeRequestManager = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.TradeRequestManager];
                var coverRequestManager = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.CoverRequestManager];
                var dropRequestManager = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.DropRequestManager];
                var openShiftRequestManager = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.OpenShiftRequestManager];
                var hasAdvancedPerformPlan = _appUtil.UserSettings?.PerformPlan is PerformPlan.Advanced;
                var shiftAcknowledgmentNotifications = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.ShiftAcknowledgment] &&
                            _appUtil.FeatureFlagDictionary[FeatureFlagTypes.ShiftAcknowledgmentNotifications];

                // For each request type, a disabled feature sends true, and only an enabled one
                // copies the user's row.
                if (requestsSection && _appUtil.FeatureFlagDictionary[FeatureFlagTypes.TradeRequest])
                {
                    switches.WhenAskedToTradeShift = _currentSettings.Notifications.First(x => x.MessageKey == "Shift Trade Requested").AllowNotification;
                    switches.TradeAcceptedByCoWorker = _currentSettings.Notifications.First(x => x.MessageKey == "Shift Trade Accepted").AllowNotification;
                    switches.TradeRequestApproved = _currentSettings.Notifications.First(x => x.MessageKey == "Shift Trade Approved").AllowNotification;
                }
                else
                {
                    switches.WhenAskedToTradeShift = true;
                    switches.TradeAcceptedByCoWorker = true;
                    switches.TradeRequestApproved= true;
                }

                if (requestsSection && _appUtil.FeatureFlagDictionary[FeatureFlagTypes.CoverRequest])
                {
                    switches.WhenAskedToCoverShift = _currentSettings.Notifications.First(x => x.MessageKey == "Shift Cover Requested").AllowNotification;
                }
                else
                    switches.WhenAskedToCoverShift = true;

                if (requestsSection && _appUtil.FeatureFlagDictionary[FeatureFlagTypes.DropRequest])
                {
                    switches.DropRequestApproved = _currentSettings.Notifications.First(x => x.MessageKey == "Shift Drop Approved").AllowNotification;
                }
                else
                    switches.DropRequestApproved = true;

                if (requestsSection && openShiftRequest)
                {
                    var notify = _currentSettings.Notifications.FirstOrDefault(x => x.MessageKey == "Open Shift Available");
                    switches.OpenShiftAvailable = notify != null && notify.AllowNotification;

                    var notification = _currentSettings.Notifications.FirstOrDefault(x => x.MessageKey == "Open Shift Approved");
                    switches.OpenShiftRequestApproved = notification != null && notification.AllowNotification;
                }
                else
                {
                    switches.OpenShiftRequestApproved = true;
                }

                // Without the advanced plan, open-shift-available is sent off whatever the row
                // says; with the plan but open-shift requests off, it keeps the model's default.
                if (!hasAdvancedPerformPlan)
                {
                    switches.OpenShiftAvailable = false;
                }

                // When this condition fails, the value keeps the model's default.
                if (shiftAcknowledgmentNotifications && _appUtil.UserSettings.EnableShiftAcknowledgement)
                {
                    var notifyAckStartingWithinSetting = _currentSettings.Notifications
                        .FirstOrDefault(x => x.MessageKey == "Unacknowledged Shifts Starting Within");
                    switches.UnacknowledgedShiftsStartingWithin =
                        notifyAckStartingWithinSetting != null && notifyAckStartingWithinSetting.AllowNotification;
                }

                switches.EmployeeAddedToShift = _currentSettings.Notifications.First(x => x.MessageKey == "Employee Added To Shift").AllowNotification;

                switches.UpcomingShiftDayBefore = _currentSettings.Notifications.First(x => x.MessageKey == "Upcoming Shift A Day Before").AllowNotification;

                switches.SchedulePublished = _currentSettings.Notifications.First(x => x.MessageKey == "Schedule Published").AllowNotification;

                switches.ShiftChanged = _currentSettings.Notifications.First(x => x.MessageKey == "Shift Changed").AllowNotification;

                switches.ShiftRemoved = _currentSettings.Notifications.First(x => x.MessageKey == "Shift Removed").AllowNotification;



                // Example: "90 mins" sends the reminder on with 90; the Disabled text or any other
                // value sends it off with 0.
                switch (selectedDuration)
                {
                    case "30 mins":
                        switches.UpcomingShiftMinutesBefore = true;
                        switches.UpcomingShiftMinutesBeforeValue = 30;
                        break;
                    case "60 mins":
                        switches.UpcomingShiftMinutesBefore = true;
                        switches.UpcomingShiftMinutesBeforeValue = 60;
                        break;
                    case "90 mins":
                        switches.UpcomingShiftMinutesBefore = true;
                        switches.UpcomingShiftMinutesBeforeValue = 90;
                        break;
                    case "120 mins":
                        switches.UpcomingShiftMinutesBefore = true;
                        switches.UpcomingShiftMinutesBeforeValue = 120;
                        break;
                    default:
                        switches.UpcomingShiftMinutesBefore = false;
                        switches.UpcomingShiftMinutesBeforeValue = 0;
                        break;
                }

                // Manager approvals follow the same rule: true when the manager feature is off.
                if (manageRequests && coverRequestManager)
                {
                    switches.PendingCoverApproval = _currentSettings.Notifications.First(x => x.MessageKey == "Shift Cover Approval").AllowNotification;
                }
                else
                    switches.PendingCoverApproval = true;

                if (manageRequests && dropRequestManager)
                {
                    switches.PendingDropApproval = _currentSettings.Notifications.First(x => x.MessageKey == "Shift Drop Approval").AllowNotification;
                }
                else
                    switches.PendingDropApproval = true;

                if (manageRequests && tradeRequestManager)
                {
                    switches.PendingTradeApproval = _currentSettings.Notifications.First(x => x.MessageKey == "Shift Trade Approval").AllowNotification;
                }
                else
                    switches.PendingTradeApproval = true;

                if (manageRequests && openShiftRequestManager)
                {
                    switches.PendingPickupApproval = _currentSettings.Notifications.First(x => x.MessageKey == "Open Shift Approval").AllowNotification;
                }
                else
                    switches.PendingPickupApproval = true;

                var result = await _schedulingNotificationsService.UpdateSchedulingNotificationPreferences(switches);
                try
                {
	                return result.IsSuccessStatusCode;
                }
                catch (Exception ex)
                {
	                _logger.ReportException(ex);
	                return false;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return false;
            }
        }


        /// <summary>
        /// Fills PickerData and returns the message keys to hide. The 60, 90 and 120 minute
        /// reminder rows are hidden in every case. Other keys are hidden when the flag dictionary
        /// is null, a flag is off, the plan is not advanced or the user cannot manage requests. A
        /// key may appear more than once, which does not matter to the Contains checks that read
        /// the list.
        /// </summary>
        private List<string> HideSchedulingNotificationSettings()
        {
            // The order is fixed, because DisplayNotificationPreferences maps reminder keys to
            // these indexes.
            PickerData = new List<string>
            {
                TextHelper.GetText("Disabled"),
                "30 mins",
                "60 mins",
                "90 mins",
                "120 mins"
            };

            List<string> schedulingPopoutList = new List<string>
            {
                "Upcoming Shift 60 Mins Before",
                "Upcoming Shift 90 Mins Before",
                "Upcoming Shift 120 Mins Before"
            };

            // Null UserSettings counts as not advanced.
            var isPerformanceCustomer = _appUtil.UserSettings?.PerformPlan == Shared.Enums.PerformPlan.Advanced;

            if (_appUtil.FeatureFlagDictionary == null ||  !_appUtil.FeatureFlagDictionary[FeatureFlagTypes.TradeRequest] || !isPerformanceCustomer)
            {
                schedulingPopoutList.Add("Shift Trade Requested");
                schedulingPopoutList.Add("Shift Trade Accepted");
                schedulingPopoutList.Add("Shift Trade Approved");
            }

            if (_appUtil.FeatureFlagDictionary == null || !_appUtil.FeatureFlagDictionary[FeatureFlagTypes.CoverRequest] || !isPerformanceCustomer)
            {
                schedulingPopoutList.Add("Shift Cover Requested");
            }

            if (_appUtil.FeatureFlagDictionary == null || !_appUtil.FeatureFlagDictionary[FeatureFlagTypes.DropRequest] || !isPerformanceCustomer)
            {
                schedulingPopoutList.Add("Shift Drop Approved");
            }

            bool manageRequests = false;
            bool tradeRequestManager = false;
            bool coverRequestManager = false;
            bool dropRequestManager = false;
            bool openShiftRequestManager = false;
            bool isSchedulingAdmin = false;
            bool canSupervise = false;
            bool canManageRequests = false;

            if (_appUtil.FeatureFlagDictionary != null)
            {
                manageRequests = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.ManageRequests];
                tradeRequestManager = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.TradeRequestManager];
                coverRequestManager = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.CoverRequestManager];
                dropRequestManager = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.DropRequestManager];
                openShiftRequestManager = _appUtil.FeatureFlagDictionary[FeatureFlagTypes.OpenShiftRequestManager];
                // Scheduling admins count only when their user settings exist and
                // NotExistInTalvivan is false.
                isSchedulingAdmin = _appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin && _appUtil.UserSettings != null && !_appUtil.UserSettings.NotExistInTalvivan;
                canSupervise = _appUtil.UserSettings != null && _appUtil.UserSettings.Permissions.Contains("EmployeesCanSupervise");
                // Example: advanced plan, ManageRequests on and the EmployeesCanSupervise
                // permission without admin access still gives true.
                canManageRequests = isPerformanceCustomer && manageRequests && (isSchedulingAdmin || canSupervise);
            }

            // Without request management every approval row is hidden; with it, the checks below
            // hide only the approvals whose manager flag is off.
            if (_appUtil.FeatureFlagDictionary == null || !canManageRequests)
            {
                schedulingPopoutList.Add("Shift Drop Approval");
                schedulingPopoutList.Add("Shift Trade Approval");
                schedulingPopoutList.Add("Shift Cover Approval");
                schedulingPopoutList.Add("Open Shift Approval");
            }

            if (_appUtil.FeatureFlagDictionary == null || (!isPerformanceCustomer))
            {
                schedulingPopoutList.Add("Open Shift Approved");
                schedulingPopoutList.Add("Open Shift Available");
                schedulingPopoutList.Add("Unacknowledged Shifts Starting Within");
            }

            if (_appUtil.FeatureFlagDictionary == null || (canManageRequests && !tradeRequestManager))
            {
                schedulingPopoutList.Add("Shift Trade Approval");
            }

            if (_appUtil.FeatureFlagDictionary == null || (canManageRequests && !coverRequestManager))
            {
                schedulingPopoutList.Add("Shift Cover Approval");
            }

            if (_appUtil.FeatureFlagDictionary == null || (canManageRequests && !dropRequestManager))
            {
                schedulingPopoutList.Add("Shift Drop Approval");
            }

            if (_appUtil.FeatureFlagDictionary == null || (canManageRequests && !openShiftRequestManager))
            {
                schedulingPopoutList.Add("Open Shift Approval");
            }

            // Until GetRestoreFeatureFLag reads "true", HasRestoreSchedule is false, so this hides
            // the restore-failed row.
            if (!HasRestoreSchedule())
            {
                schedulingPopoutList.Add("Restore Schedule Failed");
            }

            return schedulingPopoutList;
        }

        /// <summary>
        /// All four conditions must hold; the last one comes from the remote flag read in
        /// GetRestoreFeatureFLag.
        /// </summary>
        private bool HasRestoreSchedule()
        {
            return _appUtil.HasTimeOffFeature() && _appUtil.HasScheduleFeature() 
                                                && _appUtil.UserSettings.HasRestoreShifts && _isRestoreShiftEnabled;
        }

        /// <summary>
        /// A non-success response leaves the flag as it was; a thrown error, including a call on a
        /// scheduling service that was not created, sets it false.
        /// </summary>
        private async Task GetRestoreFeatureFLag()
        {
            try
            {
                var response = await _schedulingNotificationsService.getFeatureFlag(_appUtil.SelectedClient.ClientId, "mobile.RestoreScheduleSettings");

                if (response.IsSuccessStatusCode)
                {
                    var msg = await response.Content.ReadAsStringAsync();
                    _isRestoreShiftEnabled = msg.Equals("true");

                    // Replacing the list does not redraw rows already shown; it takes effect at
                    // the next DisplayNotificationPreferences call.
                    HiddenNotificationList = HideSchedulingNotificationSettings();
                }
            }
            catch (Exception)
            {
                _isRestoreShiftEnabled = false;
            }
        }
    }
}
