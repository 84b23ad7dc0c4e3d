/*
 * Turns data loaded for each employee feature into the contents of its dashboard tile. Each Load
 * method finds its tile in Tiles by AppFeature, sets the tile to done (not loading, not in error),
 * fills its display rows from localized text, and stores the raw data on the shared _appUtil
 * state; many then call DeepLinkToFeature. HandleError puts a tile into its error state instead.
 * Accruals flow from GetHasAccruals through LoadHasAccrualsData, which subscribes a loader for one
 * of two balance sources. Punches flow from LoadPunchPermissions into LoadRecentPunches, which
 * ends in LoadPunches or HandleError.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Modules.Dashboard.Loaders;
using DralaVan.Modules.Dashboard.Services;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared.Config;
using DralaVan.Shared.Data.Tables;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.ATS;
using DralaVan.Shared.Models.AutoRun;
using DralaVan.Shared.Models.Celebrations;
using DralaVan.Shared.Models.CompanyNews;
using DralaVan.Shared.Models.LearningManagmentSystem;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Models.TasksAndNotifications;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Globalization;
using TextHelper = DralaVan.Modules.Dashboard.Helpers.TextHelper;

namespace DralaVan.Modules.Dashboard.ViewModels;

public partial class DashboardViewModel : ViewModelBase, ITapLock
{
    /// <summary>
    /// Puts the tile for the given feature into its error state, the reverse of the done state the
    /// Load methods set. It does nothing when Tiles is null or empty, or when no tile matches the
    /// feature. Unlike the Load methods, it never throws for a missing tile.
    /// </summary>
    public void HandleError(AppFeature feature, Exception? error = null, QuaviVoErrorResponseModel? quaviVoError = null)
    {
        if (Tiles != null && Tiles.Any())
        {
            var tile = Tiles.FirstOrDefault(t => t.AppFeature == feature);

            if (tile is not null)
            {
                // Same three flags the Load methods set, here as loading false, error true, done
                // false, so the view shows only the error layout.
                tile.IsLoading = false;
                tile.IsError = true;
                tile.IsDone = false;

                // The dashboard-wide flags belong to one tile each, so only that tile's error
                // clears them.
                if (feature == AppFeature.TimeOff)
                    HasTORBalancesData = false;
                // These two are cleared for every feature, not only for punch-related tiles.
                tile.PunchButtonText = null;
                tile.ActionLink1 = null;
                if (feature == AppFeature.Schedule)
                    IsNextShiftDetailsEmpty = false;

                if (feature == AppFeature.TimeCard)
                {
                    tile.HasAddPayItemVisible = false;
                    // Replaces the shared punch information with a new, empty instance, discarding
                    // whatever LoadPunchPermissions stored.
                    _appUtil.PunchInformation = new();
                }

                //Show Specific API Error for Employer QuaviVo API 
                if (feature == AppFeature.AccessEarnedWages && quaviVoError is not null && !string.IsNullOrEmpty(quaviVoError.ApiErrorString))
                {
                    // This flag is cleared again by LoadQuaviVoData when a later load succeeds. An
                    // API error response gets a specific message and no retry.
                    _appUtil.HasEarnedWageAccessApiError = true;
                    tile.ErrorMessage = _walletHelper.GetCustomWalletError(feature, quaviVoError);
                    tile.IsRetryAllowed = false;
                }

                if (feature == AppFeature.PayCard && quaviVoError is not null && !string.IsNullOrEmpty(quaviVoError.ApiErrorString))
                {
                    // Counterpart of the flag that LoadPayCardData clears on success.
                    _appUtil.HasPaycardApiError = true;
                    tile.ErrorMessage = _walletHelper.GetCustomWalletError(feature, quaviVoError);
                    tile.IsRetryAllowed = false;
                }

                // This tile gets a generic message and stays retryable whatever error arrived.
                if (feature == AppFeature.ZallariaWallet)
                {
                    tile.ErrorMessage = TextHelper.GetText("FailedToLoad");
                    tile.IsRetryAllowed = true;
                }

                if (feature == AppFeature.Recognition)
                {
                    tile.ErrorMessage = TextHelper.GetText("SomethingWrong");
                    tile.IsRetryAllowed = true;
                }
            }
        }
    }

    /// <summary>
    /// Uses First, so this throws if no TasksAndNotifications tile exists. A null list is treated
    /// like an empty one.
    /// </summary>
    public void LoadTasksAndNotifications(List<EmployeeTask>? employeeTasks)
    {
        var tile = Tiles.First(t => t.AppFeature == AppFeature.TasksAndNotifications);

        tile.IsLoading = false;
        tile.IsError = false;
        tile.IsDone = true;

        // For example, 3 tasks gives "3 " plus the Tasks text, 1 task gives the singular Task
        // text, and 0 or null gives NoPendingTasks.
        tile.DataRow1 = employeeTasks?.Count > 1 ? $"{employeeTasks?.Count} {TextHelper.GetText("Tasks")}" : employeeTasks?.Count == 1 ? TextHelper.GetText("Task") : TextHelper.GetText("NoPendingTasks");

        _appUtil.EmployeeTasks = new ObservableCollection<EmployeeTask>(employeeTasks ?? new List<EmployeeTask>());

        // Caps the badge text, so 150 tasks shows "99+" and 7 shows "7". With no tasks only
        // HasPendingTasks changes, and PendingTasksCount keeps its previous value.
        if (_appUtil.EmployeeTasks is not null && _appUtil.EmployeeTasks.Count > 0)
        {
            PendingTasksCount = _appUtil.EmployeeTasks.Count > 0 ? (_appUtil.EmployeeTasks.Count > 99 ? "99+" : _appUtil.EmployeeTasks.Count.ToString()) : string.Empty;
            HasPendingTasks = true;
        }
        else
        {
            HasPendingTasks = false;
        }
    }

    public void LoadCompanyNewsArticles(List<Article>? articles)
    {
        var tile = Tiles.First(t => t.AppFeature == AppFeature.CompanyNews);

        tile.IsLoading = false;
        tile.IsError = false;
        tile.IsDone = true;

        // The Articles text is a format string that takes the count, for example 4 articles fills
        // in 4.
        tile.DataRow1 = articles?.Count > 1 ? string.Format(TextHelper.GetText("Articles"), articles?.Count) : articles?.Count == 1 ? TextHelper.GetText("Article") : TextHelper.GetText("NoArticles");

        _appUtil.Articles = new ObservableCollection<Article>(articles ?? new List<Article>());

        // Called after the articles are stored, so the feature opened by the deep link can read
        // them from _appUtil.
        DeepLinkToFeature(AppFeature.CompanyNews);
    }

    public void LoadAssignedCourseCounts(AssignedCourseCounts counts)
    {
        var tile = Tiles.First(t => t.AppFeature == AppFeature.LMS);

        tile.IsLoading = false;
        tile.IsError = false;
        tile.IsDone = true;

        // DataRow1 is set only when something is overdue; with 0 overdue it keeps whatever value
        // it already had.
        if (counts.Overdue > 0)
        {
            tile.DataRow1 = string.Format(TextHelper.GetText("Overdues"), counts.Overdue);
        }

        tile.DataRow2 = counts.Assigned > 1 ? string.Format(TextHelper.GetText("AssignedCourses"), counts.Assigned) : counts.Assigned == 1 ? TextHelper.GetText("AssignedCourse") : TextHelper.GetText("NoAssignedCourses");

        _appUtil.AssignedCourseCounts = counts;

        DeepLinkToFeature(AppFeature.LMS);
    }

    public void LoadNextAutoRunData(List<NextAutoRun> data)
    {
        var tile = Tiles.First(t => t.AppFeature == AppFeature.AutoRun);

        tile.IsLoading = false;
        tile.IsError = false;
        tile.IsDone = true;

        // With null or empty data, both rows show their "no" text and DataRow3 is left untouched.
        if (data is not null && data.Any())
        {
            // Groups by status, ignoring case, so "Scheduled", "scheduled" and "PAUSED" give 2
            // scheduled, 1 paused and 0 failed. Other statuses are not counted in any row.
            var lookupAutoRuns = data.ToLookup(x => x.Status, StringComparer.OrdinalIgnoreCase);
            var autoRunsScheduled = lookupAutoRuns["scheduled"].Count();
            var autoRunsPaused = lookupAutoRuns["paused"].Count();
            var autoRunsFailed = lookupAutoRuns["failed"].Count();

            tile.DataRow1 = autoRunsScheduled switch
            {
                0 => TextHelper.GetText("NoPayrunsScheduled"),
                1 => $"{autoRunsScheduled} {TextHelper.GetText("PayrunScheduled")}",
                _ => $"{autoRunsScheduled} {TextHelper.GetText("PayrunsScheduled")}"
            };

            tile.DataRow2 = autoRunsPaused switch
            {
                0 => TextHelper.GetText("NoPayrunsPaused"),
                1 => $"{autoRunsPaused} {TextHelper.GetText("PayrunPaused")}",
                _ => $"{autoRunsPaused} {TextHelper.GetText("PayrunsPaused")}"
            };

            // A failed row appears only when at least one run failed, with a singular form for
            // exactly one.
            if (autoRunsFailed > 0)
            {
                tile.DataRow3 = autoRunsFailed == 1 ? $"{autoRunsFailed} {TextHelper.GetText("PayrunFailed")}" : $"{autoRunsFailed} {TextHelper.GetText("PayrunsFailed")}";
            }
        }
        else
        {
            tile.DataRow1 = TextHelper.GetText("NoPayrunsScheduled");
            tile.DataRow2 = TextHelper.GetText("NoPayrunsPaused");
        }

        // Stored even when null, replacing any previous value.
        _appUtil.NextAutoRuns = data;

        DeepLinkToFeature(AppFeature.AutoRun);
    }

    public void LoadATSData(ATSCountsModel atsCountsModel)
    {
        var tile = Tiles.First(t => t.AppFeature == AppFeature.RecruitingSettings);

        tile.IsLoading = false;
        tile.IsError = false;
        tile.IsDone = true;

        // The counts arrive as strings, so "0" is replaced by the No text, while "5" gives "5 "
        // plus the ActiveJobs text.
        tile.DataRow1 = (atsCountsModel.ActiveJobs == "0" ? TextHelper.GetText("No") : atsCountsModel.ActiveJobs) + " " + TextHelper.GetText("ActiveJobs");

        // When ActiveJobs is "99+", the second and third rows are not set and keep any previous
        // values.
        if (atsCountsModel.ActiveJobs != "99+")
        {
            tile.DataRow2 = (atsCountsModel.NewApplicants == "0" ? TextHelper.GetText("No") : atsCountsModel.NewApplicants) + " " + TextHelper.GetText("NewApplicants");
            tile.IsdataRow2Bold = false;
            tile.DataRow3 = (atsCountsModel.CandidatesInOfferStage == "0" ? TextHelper.GetText("No") : atsCountsModel.CandidatesInOfferStage) + " " + TextHelper.GetText("OfferStage");
        }
    }

    /// <summary>
    /// Null data leaves the tile untouched. Any exception, including First finding no tile, is
    /// logged and not rethrown, which leaves the tile in its current state.
    /// </summary>
    public void LoadQuaviVoData(QuaviVoResponseModel data)
    {
        try
        {
            if (data is not null)
            {
                var tile = Tiles.First(t => t.AppFeature == AppFeature.AccessEarnedWages);

                _appUtil.AccessEarnedUserData = data;
                // Records the UTC time the data was received, next to the data itself.
                _appUtil.EWALinkGeneratedTime = DateTime.UtcNow;
                _appUtil.HasEarnedWageAccessApiError = false;
                // The "#,0.##" format gives, for example, 1234.5 as "$ 1,234.5 available" and 0 as
                // "$ 0 available".
                tile.SubTileDataRow1 = $"$ {data.Balance:#,0.##} available";

                tile.IsLoading = false;
                tile.IsError = false;
                tile.IsDone = true;
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    /// <summary>
    /// Follows the same pattern as LoadQuaviVoData, storing data and time and clearing the API
    /// error flag before the status is checked.
    /// </summary>
    public void LoadPayCardData(QuaviVoResponseModel data)
    {
        try
        {
            if (data is not null)
            {
                var tile = Tiles.First(t => t.AppFeature == AppFeature.PayCard);

                _appUtil.PayCardWalletUserData = data;
                _appUtil.PaycardLinkGeneratedTime = DateTime.UtcNow;
                _appUtil.HasPaycardApiError = false;

                // A null status sends the tile to its error state and leaves it there.
                if (data.PayCardWalletStatus is not null)
                {
                    tile.Title = TextHelper.GetText("PayCard");
                    // Only the exact, case-sensitive value "Enrolled" saves the state to settings
                    // and shows the balance. Any other non-null status shows the apply text
                    // instead.
                    if (data.PayCardWalletStatus == "Enrolled")
                    {
                        _appSettings.PayCardRegistrationState = data.PayCardWalletStatus;
                        tile.SubTileDataRow1 = $"Balance: $ {data.PayCardWalletBalance:#,0.##}";
                    }
                    else
                    {
                        tile.SubTileDataRow1 = TextHelper.GetText("ApplyForZallariaPayCard");
                    }
                }
                else
                {
                    // status is null in the response json 
                    HandleError(AppFeature.PayCard, new Exception("PayCardWalletStatus is returned as null from the API"));
                    // Returning here skips the done flags below, so the error state set by
                    // HandleError stays.
                    return;
                }

                tile.IsLoading = false;
                tile.IsError = false;
                tile.IsDone = true;
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    public void LoadNextPayDate(NextPayDate nextPayDate)
    {
        var tile = Tiles.First(t => t.AppFeature == AppFeature.Pay);

        tile.IsLoading = false;
        tile.IsError = false;
        tile.IsDone = true;

        // The label row is set whether or not a pay date exists.
        tile.DataRow1 = TextHelper.GetText("NextPayday");

        if (nextPayDate is not null)
        {
            // DefaultThreadCurrentUICulture is null unless it has been set, in which case ToString
            // falls back to the current culture.
            tile.DataRow2 = nextPayDate.CheckDate.ToString("dddd, MMM dd, yyyy", CultureInfo.DefaultThreadCurrentUICulture);
            // The shared copy uses a shorter form without the year.
            _appUtil.NextPayDate = nextPayDate.CheckDate.ToString("dddd, MMM dd", CultureInfo.DefaultThreadCurrentUICulture);
        }
        else
        {
            tile.DataRow2 = TextHelper.GetText("NoPaydayScheduledYet");
        }

        tile.IsdataRow2Bold = true;
        DeepLinkToFeature(AppFeature.Pay);
    }

    /// <summary>
    /// Records that accrual availability is known, then picks one of two balance sources. Each
    /// observable is subscribed with a loader that is given this view model.
    /// </summary>
    public void LoadHasAccrualsData(bool value)
    {
        _appUtil.HasAccrualsLoaded = true;
        _appUtil.HasAccruals = value;

        if (_appUtil.HasAccruals)
        {
            // The identifier is derived from the employee uid and the client id.
            var guid = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil?.SelectedClient.ClientId);

            _timeOffAuthApi
                .GetAccrualBalancesForEmployeeObservable(_appUtil.SelectedClient.ClientId, guid)
                .Subscribe(new AccrualBalancesLoader(this));
        }
        else
        {
            // Without accruals, balances come from the HCM time-off service, keyed by the raw
            // employee uid.
            _mobileAuthHcmClient.CreateService<ITimeOff>().GetTimeOffAccrualBalancesObservable(
                    _appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, 6)
                .Subscribe(new TimeOffBalancesLoader(this));
        }
    }

    /// <summary>
    /// Runs at most once, because HasAccrualsLoaded is set before the await, so a second call made
    /// during the request also returns early. A failed response is treated as having no accruals.
    /// </summary>
    public async Task GetHasAccruals()
    {
        if (_appUtil.HasAccrualsLoaded)
        {
            return;
        }

        _appUtil.HasAccrualsLoaded = true;

        var response = await _timeOffAuthApi.HasAccruals(_appUtil.SelectedClient.ClientId);
        if (response.IsSuccessStatusCode)
        {
            LoadHasAccrualsData(await ServiceHelper<bool>.ReadResponse(response));
        }
        else
        {
            LoadHasAccrualsData(false);
        }
    }

    public async Task LoadCelebrationsSettings()
    {
        var response = await _authenticatedApimClient
            .CreateService<ICelebrationsService>()
            .GetCelebrationSettings(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId);

        // On failure neither the loaded flag nor the settings change, so a later call can try
        // again.
        if (response.IsSuccessStatusCode)
        {
            var celebrationSettings = await ServiceHelper<CelebrationSettings>.ReadResponse(response);
            _appUtil.HasCelebrationSettingsLoaded = true;
            _appUtil.CelebrationSettings = celebrationSettings;
        }
    }

    /// <summary>
    /// Expects Balances to be non-null; Any throws on null.
    /// </summary>
    public void LoadTimeOffBalancesData(TimeOffAccrualModel data)
    {
        var tile = Tiles.First(t => t.AppFeature == AppFeature.TimeOff);

        tile.IsLoading = false;
        tile.IsError = false;
        tile.IsDone = true;

        if (data.Balances.Any())
        {
            var dataList = new List<TimeOffAccrualDetailsDisplay>();

            foreach (var balance in data.Balances)
            {
                // For example, a balance of 8 with description "Vacation" shows "8.00 " plus the
                // hrsAvailable text, and "Vacation:".
                dataList.Add(new TimeOffAccrualDetailsDisplay
                {
                    AvailableHours = $"{balance.AvailableBalance:0.00} {TextHelper.GetText("hrsAvailable")}",
                    Benefit = balance.BenefitDescription + ":"
                });
            }

            // Always true inside this branch. In the empty branch the flag keeps its previous
            // value.
            HasTORBalancesData = dataList.Any();
            tile.TORData = dataList;
        }
        else
        {
            // With no balances, the list is not replaced and only the italic message row is set.
            tile.DataRow1 = TextHelper.GetText("NoPTOBalances");
            tile.IsdataRow1Italic = true;
        }

        _appUtil.TimeOffAccruals = data;

        DeepLinkToFeature(AppFeature.TimeOff);

    }

    /// <summary>
    /// Maps the accrual records into the TimeOffAccrualModel shape, so both balance sources are
    /// shown by the same LoadTimeOffBalancesData path.
    /// </summary>
    public void LoadAccrualBalancesData(List<AccrualBalancesModel> data)
    {
        _appUtil.AccrualBalances = data;

        var accrualsObject = new TimeOffAccrualModel();
        if (data.Any())
        {
            accrualsObject.Balances =
                data.Select(x => _accrualBalancesMapper.Map(x)).ToArray();
        }

        LoadTimeOffBalancesData(accrualsObject);
    }

    /// <summary>
    /// Being async void, exceptions here cannot be awaited or caught by the caller. With sync
    /// responses it updates the local punch store, shows a toast, and reloads the TimeCard tile. In
    /// every case it then recounts the punches still waiting to sync.
    /// </summary>
    public async void LoadOfflinePunches(List<OfflinePunchResponse>? offlinePunchResponses = null)
    {
        if (offlinePunchResponses != null)
        {
            _appUtil.PunchSyncStatus = false;
            await _punchDb.UpdatedSyncedPunches(offlinePunchResponses);

            // The toast is marshalled to the main thread because this code may resume on another
            // thread after the await.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfulOfflineSync"), true, true, false);
            });

            var punchTile = this.Tiles.First(t => t.AppFeature == AppFeature.TimeCard);
            await ReloadTile(punchTile);
        }

        var punches = await _punchDb.GetPunchesToSync(_appSettings.OfflinePunchEmployeeId);
        var tile = Tiles.First(t => t.AppFeature == AppFeature.SyncOfflinePunches);

        tile.IsLoading = false;
        tile.IsError = false;
        tile.IsDone = true;
        tile.PunchesSyncing = false;
        // A null result from the store counts as zero pending punches.
        var punchCount = punches != null ? punches.Count : 0;

        // For example, 3 pending punches fills the UnsyncedPunches format with 3, and exactly 1
        // uses the singular text.
        if (punchCount > 0)
        {
            tile.HasPendingOfflinePunches = true;

            if (punchCount > 1)
            {
                tile.OfflinePunchesMessage = string.Format(TextHelper.GetText("UnsyncedPunches"), punchCount);
            }
            else
            {
                tile.OfflinePunchesMessage = TextHelper.GetText("UnsyncedPunch");
            }

        }
        else
        {
            // hide banner/tile
            tile.HasPendingOfflinePunches = false;
            tile.OfflinePunchesMessage = TextHelper.GetText("OfflinePunchesSynced");
        }
    }

    /// <summary>
    /// Async void, like LoadOfflinePunches. When either mobile access or pay items is allowed,
    /// LoadRecentPunches fills the tile. Otherwise the tile is marked done here, with the punch
    /// widget and add-pay-item option matching those permissions.
    /// </summary>
    public async void LoadPunchPermissions(PunchInformation punchInformation)
    {
        _appUtil.PunchInformation = punchInformation;

        _appSettings.HasOfflinePunch = punchInformation.HasOfflineMobilePunchAccess;

        if (_appUtil.PunchInformation.HasMobileAccess || _appUtil.PunchInformation.HasPayItems)
        {
            await LoadRecentPunches();
        }
        else
        {
            var tile = this.Tiles.First(t => t.AppFeature == AppFeature.TimeCard);

            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;
            tile.ShowPunchWidget = _appUtil.PunchInformation.HasMobileAccess;
            tile.HasAddPayItemVisible = _appUtil.PunchInformation.HasPayItems;
        }
    }

    /// <summary>
    /// A non-success response and a thrown exception both end in HandleError for TimeCard, which
    /// also resets the shared punch information.
    /// </summary>
    public async Task LoadRecentPunches()
    {
        try
        {
            var response = await _authenticatedHcmClient.CreateService<ITimePunchService>().GetRecentPunchesAsync(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value);

            if (response.IsSuccessStatusCode)
            {
                LoadPunches(await ServiceHelper<List<Punch>>.ReadResponse(response));
            }
            else
            {
                HandleError(AppFeature.TimeCard);
            }
        }
        catch(Exception exception)
        {
            HandleError(AppFeature.TimeCard);
            _logger.ReportException(exception);
        }
    }
}
