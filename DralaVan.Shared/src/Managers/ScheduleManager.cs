/*
 * Offers static permission checks and schedule service access for the schedule feature. On first
 * use, the static constructor resolves IAppUtil, two API clients and ILogger from
 * ResolveServiceHelper.Services, then creates three service proxies from those clients. Most
 * checks read _appUtil.UserSettings, AuthorizedAccess or FeatureFlagDictionary. LoadUserSettings
 * and GetFeatureFlags fill the first and last of these, so they must complete before checks that
 * dereference them. pickerType is process-wide state shared through its setter and getter. The
 * rest covers week ranges, shift duration text, tab bar messaging and session expiry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Microsoft.Extensions.DependencyInjection;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Services;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;

namespace DralaVan.Shared.Managers;

public static class ScheduleManager
{
    private static readonly IAppUtil _appUtil;
    private static readonly IAuthenticatedApimClient _authenticatedApimClient;
    private static readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    private static readonly ILogger _logger;
    private static readonly IScheduleService _scheduleService;
    private static readonly IScheduleService _talvivanService;
    private static readonly INextShiftsData _nextShiftData;
    /// <summary>
    /// Stays -1 until SetSelectedPickerType is called.
    /// </summary>
    private static int pickerType = -1;
    
    /// <summary>
    /// Runs once, on the first access to any member, so the service container must already be built
    /// by then. GetService returns null for an unregistered service.
    /// </summary>
    static ScheduleManager()
    {
        _appUtil = ResolveServiceHelper.Services.GetService<IAppUtil>();
        _authenticatedApimClient = ResolveServiceHelper.Services.GetService<IAuthenticatedApimClient>();
        _mobileAuthHcmClient = ResolveServiceHelper.Services.GetService<IMobileAuthHcmClient>();
        _logger = ResolveServiceHelper.Services.GetService<ILogger>();
        // Two IScheduleService instances come from different clients; callers pick one through
        // GetScheduleService or GetTalvivanService.
        _scheduleService = _mobileAuthHcmClient.CreateService<IScheduleService>();
        _talvivanService = _authenticatedApimClient.CreateService<IScheduleService>();
        _nextShiftData = _authenticatedApimClient.CreateService<INextShiftsData>();
    }

    public static bool HasJobCosting()
    {
        // Null or empty ActiveServices gives false. UserSettings itself must already be assigned,
        // since it is dereferenced without a check.
        if (GetUserSettings().ActiveServices == null || GetUserSettings().ActiveServices.Count() == 0)
            return false;
        return GetUserSettings().ActiveServices.Contains("JobCosting");
    }

    /// <summary>
    /// Access alone is not enough: settings must be loaded and the user must exist in Talvivan.
    /// </summary>
    public static bool HasZallariaScheduling()
    {
        return _appUtil.AuthorizedAccess.HasZallariaScheduling && _appUtil.UserSettings != null &&
               !_appUtil.UserSettings.NotExistInTalvivan;
    }

    public static bool HasZallariaSchedulingAdmin()
    {
        return _appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin && _appUtil.UserSettings != null &&
               !_appUtil.UserSettings.NotExistInTalvivan;
    }

    public static bool HasProPlan()
    {
        // A null PerformPlan counts as the enum's default value, so only an explicit Advanced
        // returns true.
        return _appUtil.UserSettings.PerformPlan.GetValueOrDefault() == PerformPlan.Advanced;
    }

    public static bool HasPermission(string permission)
    {
        return _appUtil.UserSettings.Permissions.Contains(permission);
    }

    public static bool CanLoadSchedule()
    {
        // Example: after a 500 response LoadUserSettings sets IsEmpty to true, so this returns
        // false while IsFailedToLoadSchedule returns true for a user with either scheduling
        // access.
        return _appUtil.UserSettings != null &&
               !_appUtil.UserSettings.IsEmpty &&
               (HasZallariaScheduling() || HasZallariaSchedulingAdmin());
    }

    public static bool IsFailedToLoadSchedule()
    {
        // Unlike CanLoadSchedule, this expects UserSettings to be assigned already.
        return _appUtil.UserSettings.IsEmpty &&
               (HasZallariaScheduling() || HasZallariaSchedulingAdmin());
    }

    public static bool CanLoadScheduleRequest()
    {
        // This adds the Advanced plan requirement on top of CanLoadSchedule.
        return CanLoadSchedule() &&
               !_appUtil.UserSettings.NotExistInTalvivan &&
               HasProPlan();
    }

    public static bool HasRTO()
    {
        return _appUtil.AuthorizedAccess.HasRTOTod;
    }

    public static IAppUtil GetAppUtil()
    {
        return _appUtil;
    }

    public static bool IsAdmin()
    {
        return !_appUtil.UserSettings.IsEmpty && _appUtil.UserSettings.IsAdmin;
    }

    public static UserSettings GetUserSettings()
    {
        return _appUtil.UserSettings;
    }

    public static bool HasSupervisedEmployees()
    {
        return _appUtil.UserSettings.NumberOfSupervisedEmployees > 0;
    }

    public static bool CanManageSchedule()
    {
        return HasZallariaSchedulingAdmin() ||
               HasPermission("SchedulingAddEdit") ||
               HasPermission("SchedulingPublish");
    }

    public static bool CanManageRequests()
    {
        // All three parts must hold. For example, an admin on the Advanced plan with zero
        // supervised employees gets false.
        return HasProPlan() &&
               (HasZallariaSchedulingAdmin() ||
                HasPermission("EmployeesCanSupervise")) &&
               HasSupervisedEmployees();
    }

    public static int GetSelectedClientId()
    {
        return _appUtil.SelectedClient.ClientId;
    }

    public static long GetEmployeeUid()
    {
        // .Value throws InvalidOperationException when the selected client has no EmployeeUid.
        return _appUtil.SelectedClient.EmployeeUid.Value;
    }

    public static bool HasEmployeeProfilePictureView()
    {
        return _appUtil.AuthorizedAccess.HasEmployeeProfilePictureView;
    }

    public static bool HasFeature(string type)
    {
        // Requires GetFeatureFlags to have filled the dictionary. An unknown name throws
        // KeyNotFoundException.
        return _appUtil.FeatureFlagDictionary[type];
    }

    public static IScheduleService GetScheduleService()
    {
        return _scheduleService;
    }

    public static IScheduleService GetTalvivanService()
    {
        return _talvivanService;
    }

    public static INextShiftsData GetNextShiftsDataService()
    {
        return _nextShiftData;
    }

    public static bool HasCreateTimeOffPermissions()
    {
        return _appUtil.HasCreateTimeOffPermissions();
    }

    public static void SetSelectedPickerType(int pt) { pickerType = pt; }

    public static int GetSelectedPickerType() { return pickerType; }

    public static bool HasEmployeeProfilePicture => _appUtil.AuthorizedAccess.HasEmployeeProfilePictureView;
    public static string BaseAddressForScheduleService => _mobileAuthHcmClient.GetClientInstance().BaseAddress.AbsoluteUri;

    public static bool CanTradeShifts()
    {
        return _appUtil.UserSettings.EmployeesCanTradeShifts;
    }

    public static async Task GetFeatureFlags()
    {
        // Flags load only once: any non-null dictionary returns early. After a failure the
        // dictionary stays null, so the next call tries again.
        if (_appUtil.FeatureFlagDictionary != null) return;
        try
        {
            var featureFlagDictionary = SetDefaultFeatureFlagValues();
            var result = await _talvivanService.GetFeatureFlags();
            foreach (var item in result)
            {
                // Only names defined in FeatureFlagTypes are taken; other server names are
                // ignored, and known flags missing from the response keep the default false.
                if (featureFlagDictionary.ContainsKey(item.Name))
                    featureFlagDictionary[item.Name] = item.Enabled;
            }
            // The dictionary is published only after it is fully built, so readers never see a
            // partial set.
            _appUtil.FeatureFlagDictionary = featureFlagDictionary;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    public static Dictionary<string, bool> SetDefaultFeatureFlagValues(bool type = false)
    {
        var featureFlagTypes = new FeatureFlagTypes();
        // Each public property of FeatureFlagTypes must be a string holding a flag name. Two
        // properties with the same value would make Add throw ArgumentException.
        var properties = featureFlagTypes.GetType().GetProperties();
        var featureFlagDictionary = new Dictionary<string, bool>();
        foreach (var property in properties)
        {
            var key = (string)property.GetValue(featureFlagTypes, null);
            featureFlagDictionary.Add(key, type);
        }
        return featureFlagDictionary;
    }

    public static async Task LoadUserSettings()
    {
        try
        {
            var result = await GetTalvivanService().GetUserSettings();
            if (result.IsSuccessStatusCode)
            {
                var settings = await ServiceHelper<UserSettings>.ReadResponse(result);
                // FirstDayOfWeek is set before the settings are published.
                StaticDataHelper.Instance.FirstDayOfWeek = settings.WeekStartDay;

                settings.IsLoaded = true;

                _appUtil.UserSettings = settings;

            }
            else
            {
                // only proceed to display empty state if no talvivan account exists
                _appUtil.UserSettings = new UserSettings
                {
                    NotExistInTalvivan = result.StatusCode == System.Net.HttpStatusCode.NotFound,
                    IsLoaded = result.StatusCode == System.Net.HttpStatusCode.NotFound,
                    IsEmpty = result.StatusCode == System.Net.HttpStatusCode.InternalServerError,
                    Permissions = [],
                };
            }

            //show scheduling tab
            SendMessage<TabBarContentVisibilityMessage>("ShowHideTabBarContent");

        }
        catch (Exception ex)
        {
            // A thrown exception marks the settings as empty, which makes IsFailedToLoadSchedule
            // true for users with scheduling access.
            _appUtil.UserSettings = new UserSettings
            {
                Permissions = [],
                IsEmpty = true
            };
            //show scheduling tab
            SendMessage<TabBarContentVisibilityMessage>("ShowHideTabBarContent");

            _logger.ReportException(ex);
        }
    }

    public static void SendMessage<TMessage>(string messageContent)
        where TMessage : ValueChangedMessage<string>
    {
        // TMessage needs a public constructor taking a single string, or CreateInstance throws.
        var message = (TMessage)Activator.CreateInstance(typeof(TMessage), messageContent);
        WeakReferenceMessenger.Default.Send(message);
    }

    public static string GetShiftDurationRounded(TimeSpan ts)
    {
        // Exactly 24 hours is handled first because TimeSpan.Hours is 0 there. Otherwise 9h gives
        // "9h" and 8h30m gives "8h30min".
        if (ts.TotalHours == 24) return "24h";
        return ts.Minutes == 0 ? $"{ts.Hours}h" : $"{ts.Hours}h{ts.Minutes}min";
    }

    public static bool HasRequest(ShiftRequestType requestType, bool? hasPendingRequest)
    {
        // A pending request counts only if the user settings allow that request type. A null
        // hasPendingRequest, or any other request type, gives false.
        return requestType switch
        {
            ShiftRequestType.TradeShift => _appUtil.UserSettings.EmployeesCanTradeShifts && hasPendingRequest.HasValue && hasPendingRequest.Value,
            ShiftRequestType.ReplaceShift => _appUtil.UserSettings.EmployeesCanCoverShifts && hasPendingRequest.HasValue && hasPendingRequest.Value,
            ShiftRequestType.DropShift => _appUtil.UserSettings.EmployeeCanDropShifts && hasPendingRequest.HasValue && hasPendingRequest.Value,
            _ => false,
        };
    }

    public static async Task<List<T>> GetLaborCosting<T>()
    {
        var emptyList = new List<T>();
        try
        {
            var result = await _talvivanService.GetLaborCosting();
            // A non-success status returns an empty list without reporting; only exceptions are
            // reported.
            return result.IsSuccessStatusCode ? await ServiceHelper<List<T>>.ReadResponse(result) : emptyList;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            return emptyList;
        }
    }

    public static DateTime[] GetWeekStartEnd(DateTime dateTime)
    {
        // Starts from a Sunday-based week. A WeekStartDay above 0 is cast to DayOfWeek (1 is
        // Monday) and the start is recomputed. Null settings or 0 keep Sunday.
        var date = dateTime.WeekStartDate(DayOfWeek.Sunday);

        var startOfWeek = date.DayOfWeek;

        //added this because self service is currently using sunday always as first start so we need switch to correct start from talvivan
        var userSetting = GetAppUtil().UserSettings;
        if (userSetting != null && userSetting.WeekStartDay > 0)
        {
            startOfWeek = (DayOfWeek)userSetting.WeekStartDay;
            date = dateTime.WeekStartDate(startOfWeek);
        }


        var weekStart = new DateTime(date.Date.Year, date.Date.Month, date.Date.Day, 0, 0, 0);
        // The end is the last second of the week: a start of Monday 00:00:00 gives an end of the
        // following Sunday 23:59:59.
        var weekEnd = weekStart.AddDays(7).AddSeconds(-1);
        return new DateTime[2] { weekStart, weekEnd };
    }

    public static async Task<bool> IsSessionExpired()
    {
        // On an invalid session the login page is shown and true is returned, so callers should
        // stop their current work.
        if (!await _appUtil.HasValidSession())
        {
            _appUtil.ShowLoginPage();
            return true;
        }
        return false;
    }
}
