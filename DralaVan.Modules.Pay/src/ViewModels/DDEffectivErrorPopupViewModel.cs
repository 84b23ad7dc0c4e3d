/*
 * Drives a popup that shows direct deposit verification errors and lets the user confirm or cancel
 * a pending direct deposit review. IntitializeData reads navigation query values to set the error
 * type, verification reference and warning list, and derives the flags, alert texts and layout
 * sizes that the view binds to. The Save and CancelReviewDirectDeposit commands send the stored
 * reference and the selected client's ids to the pay service, then close the popup and navigate
 * based on the response. Every command closes the popup through the public popup field, which this
 * class never assigns itself.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Pay.Enums;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Net;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Pay.ViewModels
{
    public partial class DDEffectivErrorPopupViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds the warnings from the WarningsList query entry and stays null when that entry is
        /// missing or is not a List&lt;string&gt;.
        /// </summary>
        [ObservableProperty]
        public ObservableCollection<string> _errors;

        /// <summary>
        /// Keeps the default of 108 unless the error type is non-blocking and at least one error
        /// exists.
        /// </summary>
        [ObservableProperty]
        public int _errorMessagesHeight = 108;

        [ObservableProperty]
        public EffectivErrorTypeEnum _errorType;

        [ObservableProperty]
        public bool _isUnVerified;

        [ObservableProperty]
        public bool _isBlockingError;

        [ObservableProperty]
        public bool _isNonBlockingError;

        [ObservableProperty]
        public bool _hasMultipleErrors;

        /// <summary>
        /// Widened to 350 only for non-blocking errors.
        /// </summary>
        [ObservableProperty]
        public int _popupPageWidth = 300;

        [ObservableProperty]
        public string? _blockingErrorAlertMessage;

        [ObservableProperty]
        public string? _unverifiedErrorAlertMessage;

        [ObservableProperty]
        public bool _isUpdateDirectDeposit;


        private readonly IAuthenticatedApimClient _mobileAuthApimClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IPay _payService;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IDeviceInfoHelper _deviceInfo;
        private readonly IToast _toastHelper;
        private readonly IAlertsHelper _alertsHelper;
        /// <summary>
        /// Reference passed to both the confirm and the cancel service calls, read from the
        /// VerificationRefId query entry.
        /// </summary>
        private Guid verificationRefId { get; set; }
        public Popup popup;

        public DDEffectivErrorPopupViewModel(IAppUtil appUtil, ILogger logger, IToast toastHelper, IAlertsHelper alertsHelper, IAuthenticatedApimClient mobileAuthApimclient, IActivityIndicator activityIndicator, IDeviceInfoHelper deviceInfo)
        {
            _appUtil = appUtil;
            _logger = logger;
            _mobileAuthApimClient = mobileAuthApimclient;
            _activityIndicator = activityIndicator;
            _deviceInfo = deviceInfo;
            _toastHelper = toastHelper;
            _alertsHelper = alertsHelper;
            // The pay service is built once per view model, with the device info attached as a
            // default "MobileAuditInfo" header on its requests.
            _payService = _mobileAuthApimClient.CreateServiceWithDefaultHeaders<IPay>("MobileAuditInfo", _deviceInfo.GetDeviceInfo());
        }

        public void IntitializeData(IDictionary<string, object> query)
        {
            if (query.ContainsKey("ErrorType"))
            {
                // Enum.Parse throws if the text matches no member, and nothing here catches it.
                ErrorType = Enum.Parse<EffectivErrorTypeEnum>(query["ErrorType"].ToString());
                IsUnVerified = ErrorType == EffectivErrorTypeEnum.UnVerified;
                IsBlockingError = ErrorType == EffectivErrorTypeEnum.Blocking;
                // Any type other than UnVerified or Blocking counts as non-blocking, so exactly
                // one of the three flags is true after a parse.
                IsNonBlockingError = ErrorType != EffectivErrorTypeEnum.UnVerified && ErrorType != EffectivErrorTypeEnum.Blocking;
            }

            if (query.ContainsKey("IsUpdateDirectDeposit"))
            {
                // The direct cast throws if the stored value is not a boxed bool.
                IsUpdateDirectDeposit = (bool)query["IsUpdateDirectDeposit"];
            }

            if (query.ContainsKey("VerificationRefId"))
            {
                verificationRefId = (Guid)query["VerificationRefId"];
            }
            if (query.ContainsKey("WarningsList"))
            {
                // A value of any other collection type is ignored, and Errors keeps its previous
                // value.
                if (query["WarningsList"] is List<string> warningsList)
                {
                    Errors = new ObservableCollection<string>(warningsList);
                }
            }

            if (IsNonBlockingError)
            {
                PopupPageWidth = 350;
                if (Errors != null && Errors.Any())
                {
                    // With 3 errors the height is 3 * 20 + 50 = 110, and with 13 errors it is
                    // capped at 300.
                    ErrorMessagesHeight = GetCollectionViewHeight(Errors.Count);
                    HasMultipleErrors = Errors.Count > 1;
                }
            }

            if (IsBlockingError && query.ContainsKey("BlockingErrorMessage"))
            {
                string message = query["BlockingErrorMessage"] as string;
                // Falls back to the resource text when the entry is null, empty or not a string.
                BlockingErrorAlertMessage = !string.IsNullOrEmpty(message) ? message : TextHelper.GetText("VerifyAccountBlockingErrorDetails");
            }

            if (IsUnVerified && Errors != null && Errors.Any())
            {
                // Only the first warning is shown, and the resource text replaces it if it is null
                // or empty.
                UnverifiedErrorAlertMessage = !string.IsNullOrEmpty(Errors.FirstOrDefault()) ? Errors.FirstOrDefault() : TextHelper.GetText("DDEffectivUnverifiedAccountErrorDetail");
            }
        }

        [RelayCommand]
        public async Task ClosePopup()
        {
            try
            {
                await popup.CloseAsync();
            }
            catch (Exception e)
            {
                // A failure while closing is logged and not rethrown, so the command always
                // completes.
                _logger.ReportException(e);
            }
        }

        [RelayCommand]
        public async Task CancelReviewDirectDeposit()
        {
            try
            {
                _activityIndicator?.ShowActivityIndicator();
                _logger.TrackEvent("Direct Deposit - User clicked on Cancel Review Direct Deposit");
                // EmployeeUid.Value throws when the selected client has no employee id, and the
                // catch block below logs it.
                var response = await _payService.CancelReviewDirectDeposit(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, verificationRefId);
                if (response.IsSuccessStatusCode)
                {
                    await GoBack();
                }
                else
                {
                    _toastHelper.ShowToast(ResourceHelper.GetText("UnknownError"), false, true, false);
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
            finally
            {
                _activityIndicator?.HideActivityIndicator();
                // The popup is closed on success, on failure and after exceptions, and this
                // happens after any GoBack navigation.
                await popup.CloseAsync();
            }
        }

        private int GetCollectionViewHeight(int count)
        {
            int minHeight = 50, maxHeight = 300;
            int collectionViewHeight = minHeight;

            // Each row adds 20 to a base of 50, so zero rows would give 50. Only counts of at
            // least one reach this method, so the result starts at 70.
            int calculatedHeigth = ((count * 20) + 50);

            if (calculatedHeigth >= minHeight && calculatedHeigth < maxHeight)
            {
                collectionViewHeight = calculatedHeigth;
            }
            else if (calculatedHeigth >= maxHeight)
            {
                collectionViewHeight = maxHeight;
            }
            return collectionViewHeight;
        }

        [RelayCommand]
        async Task Save()
        {
            try
            {
                _activityIndicator?.ShowActivityIndicator();
                _logger.TrackEvent("Direct Deposit - User clicked on Save Direct Deposit Account");
                var response = await _payService.ConfirmReviewDirectDeposit(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, verificationRefId);
                // Only 200 OK counts as success, and any other status falls to the BadRequest or
                // generic failure branch.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    _toastHelper.ShowToast(TextHelper.GetText("DDSaveSuccessToast"), true, true, false);
                    await popup.CloseAsync();
                    if (IsUpdateDirectDeposit)
                    {
                        // When the popup was opened from the update flow, navigation goes up two
                        // levels instead of one.
                        await Shell.Current.GoToAsync("../../");
                    }
                    else
                    {
                        await GoBack();
                    }
                }
                else if (response.StatusCode == HttpStatusCode.BadRequest)
                {
                    // For a 400 response, the body is read as a PayErrorResponse, and the first
                    // DirectDeposit model-state message is shown in an alert. Without that
                    // message, the generic failure toast is shown.
                    var payErrorResponse = await ServiceHelper<PayErrorResponse>.ReadResponse(response);
                    if (payErrorResponse?.ModelState?.DirectDeposit != null)
                    {
                        await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), payErrorResponse.ModelState.DirectDeposit.FirstOrDefault(), TextHelper.GetText("Ok"));
                        await popup.CloseAsync();
                    }
                    else
                    {
                        _toastHelper.ShowToast(TextHelper.GetText("DDSaveFailiureToast"), false, true, false);
                        await popup.CloseAsync();
                    }
                }
                else
                {
                    _activityIndicator?.HideActivityIndicator();
                    _toastHelper.ShowToast(TextHelper.GetText("DDSaveFailiureToast"), false, true, false);
                    await popup.CloseAsync();
                }
            }
            catch (Exception e)
            {
                // An exception thrown before one of the close calls leaves the popup open, because
                // only the activity indicator is handled in finally.
                _logger.ReportException(e);
            }
            finally
            {
                _activityIndicator.HideActivityIndicator();
            }
        }
    }
}
