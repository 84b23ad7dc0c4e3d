/*
 * Builds a punch for the selected employee, posts it to the time punch service, and reacts to the
 * reply with alerts, toasts and shared state on _appUtil. A Build method or the PunchToSubmit
 * setter fills the private punch that PerformPunch reads, so one of them must run before
 * PerformPunch; TryCreatePunch does both for a quick punch. PerformPunch sets the restriction
 * flag, last response and last punch on _appUtil, and keeps the server reply in _punchResponse,
 * which its finally block uses to decide whether to log a tracking event. SyncOfflinePunch
 * separately uploads stored offline punches and marks them in the local database as synced or
 * failed.
 */
using Microsoft.Maui.Devices.Sensors;
using Newtonsoft.Json;
using DralaVan.Modules.TimeCard.Enums;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Data.Tables;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using Refit;
using System.Globalization;
using System.Linq;
using System.Net;
using DralaVan.Modules.TimeCard.Resources;
using DralaVan.Shared.Models.TimeSheet;

namespace DralaVan.Modules.TimeCard.Helpers;

public class PunchHelper : IPunchHelper
{
    private readonly IAuthenticatedHcmClient _authenticatedHcmClient;
    private readonly IAppUtil _appUtil;
    private readonly IToast _toastHelper;
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IIPAddressHelper _ipAddressHelper;
    private readonly ILocationHelper _locationHelper;
    private readonly IPunchDb _punchDb;
    private readonly ITimePunchService _timePunchService;
    private readonly IAppSettings _appSettings;

    /// <summary>
    /// Filled by BuildQuickPunch, BuildDetailedPunch or the PunchToSubmit setter, and read by
    /// PerformPunch without a null check, so one of these must run first.
    /// </summary>
    private Punch _punchToSubmit;
    /// <summary>
    /// Reassigned only when PostPunch returns, so if a later call throws before posting, the
    /// finally block in PerformPunch sees the reply left by an earlier call.
    /// </summary>
    public PunchResponse _punchResponse;
    public PunchHelper(
        IAuthenticatedHcmClient authenticatedHcmClient, 
        IAppUtil appUtil, 
        IToast toastHelper, 
        ILogger logger, 
        IAlertsHelper alertsHelper,
        IActivityIndicator activityIndicator,
        IIPAddressHelper ipAddressHelper,
        ILocationHelper locationHelper,
        IPunchDb punchDb,
        IAppSettings appSettings)
    {
        _authenticatedHcmClient = authenticatedHcmClient;
        _appUtil = appUtil;
        _toastHelper = toastHelper;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _activityIndicator = activityIndicator;
        _ipAddressHelper = ipAddressHelper;
        _locationHelper = locationHelper;
        _punchDb = punchDb;
        // This instance is used by SyncOfflinePunch; PerformPunch creates its own service on each
        // call.
        _timePunchService = _authenticatedHcmClient.CreateService<ITimePunchService>();
        _appSettings = appSettings;
    }
    public Punch PunchToSubmit
    {
        get => _punchToSubmit;
        set => _punchToSubmit = value;
    }
    /// <summary>
    /// Returns true only when the quick punch was posted and not flagged as restricted, and the
    /// last response has no attestation survey with responses that has already been shown. A
    /// restricted reply yields false, as does a caught exception or a reply whose survey has
    /// HasShown true and one or more responses.
    /// </summary>
    public async Task<bool> TryCreatePunch(string mealAttestationAnswers = "")
    {
        try
        {
            BuildQuickPunch(mealAttestationAnswers);
            // Passing false turns the location lookup on and leaves the punch's DateTime unchanged
            // for the post.
            var punchResponse = await PerformPunch(false);
            if (punchResponse != null && !_appUtil.PunchWasRestricted)
            {
                // PerformPunch writes LastPunchResponse in its non-restricted, non-missed branch,
                // and that branch is the one that ran whenever PunchWasRestricted is still false
                // here.
                var lastPunchResponse = _appUtil.LastPunchResponse;
                var showModal = lastPunchResponse.AttestationResponse != null &&
                    lastPunchResponse.AttestationResponse.HasShown &&
                    lastPunchResponse.AttestationResponse.AttestationSurvey != null &&
                    lastPunchResponse.AttestationResponse.AttestationSurvey.Responses.Any();

                return !showModal;
            }

            return false;
        }
        catch (Exception e)
        {
            e.ToString();
            return false;
        }
    }
    /// <summary>
    /// isMissedPunch has three meanings. False is a live punch with location; null is a live punch
    /// whose DateTime is cleared so it is not sent; true is a missed punch posted with its DateTime
    /// and without location. Returns the posted punch, or null when an exception was caught.
    /// </summary>
    public virtual async Task<Punch> PerformPunch(bool? isMissedPunch = null)
    {
        var geoLocation = string.Empty;
        var ipAddress = string.Empty;

        try
        {
            ipAddress = _ipAddressHelper.GetMobileIP();
            var punchToMake = _punchToSubmit;
            var punchDateTime = punchToMake.DateTime;

            // With a nullable bool, !null is null and ?? turns it into false, so only
            // isMissedPunch == false reads the location; null and true both skip it.
            if (!isMissedPunch ?? false)
            {
                var location = await _locationHelper.GetLocation();
                // Coordinates come from _appUtil.StoredLocation after the lookup is awaited. When
                // no location is stored, the punch goes without coordinates and geoLocation stays
                // empty for the tracking event.
                var knowLocation = _appUtil.StoredLocation;
                if (knowLocation != null)
                {
                    punchToMake.Latitude = (float?)knowLocation?.Latitude;
                    punchToMake.Longitude = (float?)knowLocation?.Longitude;
                    punchToMake.Accuracy = (decimal?)knowLocation?.Accuracy;
                    geoLocation = $"Lat: {knowLocation?.Latitude.ToString(CultureInfo.InvariantCulture)}, Lon: {knowLocation?.Longitude.ToString(CultureInfo.InvariantCulture)}, Acc: {knowLocation?.Accuracy?.ToString(CultureInfo.InvariantCulture)}";
                }
            }

            // EmpId is derived from the employee uid and client id through EmployeeIdHelper before
            // posting.
            punchToMake.EmpId = EmployeeIdHelper.NewGuid(punchToMake.EmployeeUid, punchToMake.ClientId).ToString();

            // punchToPost is the same object as punchToMake, so clearing DateTime here also clears
            // it on the returned punch until it is set again after the post.
            var punchToPost = punchToMake;
            if (isMissedPunch == null)
            {
                punchToPost.DateTime = null;
            }

            // The flag is reset before each post so that a restriction from an earlier punch does
            // not carry over into TryCreatePunch's check.
            _appUtil.PunchWasRestricted = false;
            var response = await _authenticatedHcmClient.CreateService<ITimePunchService>().PostPunch(punchToPost);

            _punchResponse = response;
            // OutOfBounds and NoGeoLocations are handled in the else branch, so only other
            // restriction types take the first branch. An OutOfBounds reply leads to an info toast
            // and is not flagged as restricted, even when IsRestricted is true.
            var isBoolReason = _punchResponse?.RestrictionType != RestrictionType.OutOfBounds && _punchResponse?.RestrictionType != RestrictionType.NoGeoLocations;
            if (_punchResponse != null && _punchResponse.IsRestricted && isBoolReason)
            {
                _appUtil.PunchWasRestricted = true;
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("PunchRestricted"),
                    _punchResponse?.RestrictionReasonDisplay, ResourceHelper.GetText("AlertOk"));
            }
            else if (isMissedPunch != null && isMissedPunch == true)
            {
                // A missed punch only confirms the capture and leaves LastPunchResponse as it was.
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("MissedPunchCapturedTitle"), TextHelper.GetText("MissedPunchCaptured"), ResourceHelper.GetText("AlertOk"));
            }
            else
            {
                // Stored for TryCreatePunch, which reads the attestation survey from it.
                _appUtil.LastPunchResponse = _punchResponse;
                if (_punchResponse?.RestrictionType == RestrictionType.OutOfBounds)
                {
                    _toastHelper.ShowToast(TextHelper.GetText("OutOfBoundsInfo"), true);
                }
                else if (_punchResponse?.RestrictionType == RestrictionType.NoGeoLocations)
                {
                    // NoGeoLocations sets the restricted flag as well, so TryCreatePunch returns
                    // false even though LastPunchResponse was just updated.
                    _appUtil.PunchWasRestricted = true;
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("PunchRestricted"),
                        _punchResponse?.RestrictionReasonDisplay, ResourceHelper.GetText("AlertOk"));
                }
                else
                {
                    // For example, Status "In" without a transfer shows the success text followed
                    // by "IN", while Auto and transfer punches show the generic success text.
                    _toastHelper.ShowToast(punchToMake.Status != PunchStatusType.Auto && !punchToMake.IsTransfer ? TextHelper.GetText("SuccessfullyPunchedMessage") + " " + punchToMake.Status.ToUpper(): TextHelper.GetText("PunchSuccess"), true);
                }
            }

            // Live punches (null or false) record a device-local timestamp as the punch time and
            // become LastPunch; missed punches leave both untouched.
            if (isMissedPunch == null || isMissedPunch == false)
            {
                punchToMake.DateTime = DateTime.Now.ToString();
                _appUtil.LastPunchCreatedTimeOnDevice = DateTime.Now;
                _appUtil.LastPunch = punchToMake;
            }

            return punchToMake;
        }
        catch (ApiException apiException)
        {
            _logger.ReportException(apiException);

            var title = TextHelper.GetText("AlertTimePunch");
            string message = string.Empty;

            // A 404 raises an alert here only for a missed punch. For a live punch, a 404 is
            // logged and no alert appears, since message stays empty through the steps below.
            if (apiException.StatusCode != HttpStatusCode.NotFound || (isMissedPunch != null && isMissedPunch == true))
            {
                message = TextHelper.GetText("PunchErrorMessage");
                await _alertsHelper.DisplayAlertAsync(title, message, ResourceHelper.GetText("AlertOk"));
            }

            // INTERNAL SERVERL ERROR ( 500)
            if (apiException.StatusCode == HttpStatusCode.InternalServerError)
            {
                // A 500 body is read as ErrorMessage. Detail is preferred, then the first Source
                // entry's value. An unparseable body leaves the message as it is.
                var errorMessages = TryDeserialize<ErrorMessage>(apiException.Content);
                if (errorMessages != null)
                {
                    message = errorMessages.Detail;

                    if (string.IsNullOrWhiteSpace(message) && errorMessages.Source != null && errorMessages.Source.Any())
                    {
                        var keyValuePair = errorMessages.Source.FirstOrDefault();

                        message = keyValuePair.Value;
                    }
                }
            }
            else if (apiException.StatusCode != HttpStatusCode.NotFound) // NOT FOUND (404)
            {
                // Other non-404 statuses show the generic alert above and then a second one with
                // the server's ExceptionMessage, or with the raw body when that is blank or does
                // not parse. For example, a 400 whose body lacks ExceptionMessage shows the body
                // text.
                var apiError = TryDeserialize<ApiErrorResponse>(apiException.Content);

                if (string.IsNullOrWhiteSpace(apiError?.ExceptionMessage))
                {
                    message = apiException.Content;
                }
                else
                {
                    message = apiError.ExceptionMessage;
                }
            }

            if (!string.IsNullOrWhiteSpace(message))
            {
                await _alertsHelper.DisplayAlertAsync(title, message, ResourceHelper.GetText("AlertOk"));
            }
        }
        catch (Exception exception)
        {
            _logger.ReportException(exception);
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("AlertTimePunch"), TextHelper.GetText("PunchErrorMessage"), ResourceHelper.GetText("AlertOk"));
        }
        finally
        {
            // Tracking happens only when a reply exists and is not restricted; geoLocation and
            // ipAddress hold whatever was captured before any failure and may be empty.
            if (_punchResponse != null && !_punchResponse.IsRestricted)
            {
                if (isMissedPunch != null && isMissedPunch == true)
                {
                    _logger.TrackEvent("User Missed Punch", new Dictionary<string, string>
                    {
                        { "Geolocation", geoLocation },
                        { "IPAddress:", ipAddress }
                    });
                }
                else
                {
                    _logger.TrackEvent("User Punch", new Dictionary<string, string>
                    {
                        { "Geolocation", geoLocation },
                        { "IPAddress:", ipAddress }
                    });
                }
            }
            // The indicator is hidden on every exit path, including caught exceptions.
            _activityIndicator?.HideActivityIndicator();
        }

        // Reached only after a caught exception, since the try block returns on success.
        return null;
    }
    public void BuildQuickPunch(string mealAttestationAnswers)
    {
        // Both builders throw before touching _punchToSubmit when the selected client has no
        // employee uid, so any previously built punch stays in place.
        if (!_appUtil.SelectedClient.EmployeeUid.HasValue)
        {
            throw new Exception("An employee is required.");
        }

        // A quick punch uses the Work activity with Auto status and sets no DateTime, department,
        // note or work location.
        _punchToSubmit = new Punch
        {
            EmployeeUid = _appUtil.SelectedClient.EmployeeUid.Value,
            ClientId = _appUtil.SelectedClient.ClientId,
            ActualDateTime = DateTimeHelper.GetCurrentDateTime(),
            Activity = PunchActivityTypes.Work,
            Status = PunchStatusType.Auto,
            IsTransfer = false,
            MealAttestation = mealAttestationAnswers
        };
    }
    public void BuildDetailedPunch(
        PunchStatusType selectedPunchStatusType,
        string selectedActivityType,
        long? selectedDepartmentIndex,
        Department selectedDepartment,
        WorkLocationResponse selectedWorkLocation,
        string note,
        LaborAssociation[] laborAssociations,
        string mealAttestationAnswers = "")
    {
        if (!_appUtil.SelectedClient.EmployeeUid.HasValue)
        {
            throw new Exception("An employee is required.");
        }
        
        // Transfer is never sent as a status; it is posted as In with IsTransfer set.
        var isTransferPunch = selectedPunchStatusType.Name == PunchStatusType.Transfer;

        // A department index of 0 means no department and sends null. Any other index, including
        // null, reads selectedDepartment.Uid, so selectedDepartment must then be non-null. A work
        // location Uid of -1 likewise sends null, and selectedWorkLocation itself is always
        // dereferenced.
        _punchToSubmit = new Punch
        {
            EmployeeUid = _appUtil.SelectedClient.EmployeeUid.Value,
            ClientId = _appUtil.SelectedClient.ClientId,
            ActualDateTime = DateTimeHelper.GetCurrentDateTime(),
            Activity = selectedActivityType,
            Status = isTransferPunch ? PunchStatusType.In : selectedPunchStatusType.Name,
            IsTransfer = isTransferPunch,
            DepartmentId = selectedDepartmentIndex != 0 ? selectedDepartment.Uid : null,
            Note = note,
            LaborAssociations = laborAssociations,
            MealAttestation = mealAttestationAnswers,
            IsCustomActivityOn = _appUtil.HasActivityTypes,
            WorkLocationId = selectedWorkLocation.Uid != -1 ? selectedWorkLocation.Uid : null
        };
    }
    /// <summary>
    /// Loads pending punches for the offline punch employee id and posts them in one request. On
    /// success the per-punch results are written back to the database; on a non-success status only
    /// a toast is shown and the punches stay as they were; on any exception every loaded punch is
    /// marked failed.
    /// </summary>
    public async Task SyncOfflinePunch()
    {
        // Starts as an empty list so the catch blocks still have a value when GetPunchesToSync
        // itself throws; they then pass an empty list.
        var punches = new List<OfflinePunch>(); 
        try
        {
            punches = await _punchDb.GetPunchesToSync(_appSettings.OfflinePunchEmployeeId);

            // An empty result ends the sync with no request, event or toast.
            if (punches.Any())
            {
                _logger.TrackEvent("User Syncing Offline Punches", new Dictionary<string, string>
                {
                    { "EmployeeId", _appUtil.SelectedClient.EmployeeUid?.ToString() },
                    { "Punch Count", punches.Count().ToString()},
                    { "StartTime", DateTime.UtcNow.ToString() }
                });
                // A non-success status is not an exception here, so it reaches only the failure
                // toast.
                HttpResponseMessage response = await _timePunchService.PostOfflinePunchesAsync(punches);
                if (response.IsSuccessStatusCode)
                {
                    List<OfflinePunchResponse> offlinePunchResponse = await ServiceHelper<List<OfflinePunchResponse>>.ReadResponse(response);

                    await _punchDb.UpdatedSyncedPunches(offlinePunchResponse);

                    _toastHelper.ShowToast(TextHelper.GetText("SuccessfulOfflineSync"), true, true, false);
                }
                else
                {
                    _toastHelper.ShowToast(TextHelper.GetText("UnsuccessfulOfflineSync"), false, true, false);
                }
            }
        }
        catch (AppNetworkError ane)
        {
            _logger.ReportException(ane);

            // A network error is reported without the failure tracking event that the general
            // catch records.
            await _punchDb.UpdateAllPunchesToFailed(punches);
        }
        catch (Exception e)
        {
            _logger.TrackEvent("Failure: User Syncing Offline Punches", new Dictionary<string, string>
            {
                { "EmployeeId", _appUtil.SelectedClient.EmployeeUid?.ToString() },
                { "Punch Count", punches.Count().ToString()},
                { "EndTime", DateTime.UtcNow.ToString() }
            });

            _logger.ReportException(e);

            await _punchDb.UpdateAllPunchesToFailed(punches);
        }
    }

    /// <summary>
    /// Returns default(T) when Newtonsoft raises a JsonException, so the error handling in
    /// PerformPunch falls back to other messages instead of throwing from inside its catch block.
    /// </summary>
    private static T TryDeserialize<T>(string content)
    {
        try
        {
            return JsonConvert.DeserializeObject<T>(content);
        }
        catch (JsonException)
        {
            return default;
        }
    }
}
