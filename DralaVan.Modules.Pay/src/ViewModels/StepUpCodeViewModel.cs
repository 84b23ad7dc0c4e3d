/*
 * Drives a screen that asks for a social security number before letting the user go on to a tax
 * document or to the direct deposit view. Shell navigation passes query values to
 * ApplyQueryAttributes. The presence of an isDirectDeposit key there picks which of two
 * verification paths VerifyChallengeCommand runs, and for documents it stores the document id,
 * name and URL. Each path checks the session and the length of the entered number, then sends the
 * number to a service built from its own client and, on success, navigates on. Failures show
 * alerts, and a rejected number lets the user retry or go back.
 */
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Pay.ViewModels
{
    public partial class StepUpCodeViewModel : ViewModelBase, IQueryAttributable
    {
        /// <summary>
        /// The toolkit's source generator turns each annotated field into a public property that
        /// raises change notification; the code below uses those properties (Ssn, DocumentId and so
        /// on), so clearing Ssn also empties the bound field.
        /// </summary>
        [ObservableProperty]
        private string _ssn;

        [ObservableProperty]
        private string _documentId;

        [ObservableProperty]
        private string _documentUrl;

        [ObservableProperty]
        private string _documentName;

        /// <summary>
        /// Set only by ApplyQueryAttributes and read when the command runs, so navigation must
        /// deliver its query before the user can verify.
        /// </summary>
        private bool _isDirectDepositAuthentication { get; set; }

        private readonly IActivityIndicator _activityIndicator;
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private IAuthenticatedApimClient _apimClient;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        /// <summary>
        /// Replaced on every verification call by a service created from whichever client that path
        /// uses.
        /// </summary>
        private IPay _service;

        public ICommand VerifyChallengeCommand { get; set; }

        public StepUpCodeViewModel(
            IMobileAuthHcmClient mobileAuthHcmClient,
            IAuthenticatedApimClient apimClient,
            IAlertsHelper alertsHelper,
            IAppUtil appUtil,
            ILogger logger,
            IActivityIndicator activityIndicator,
            IDeviceInfoHelper deiveInfoHelper)
        {
            _activityIndicator = activityIndicator;
            _apimClient = apimClient;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _alertsHelper = alertsHelper;
            _appUtil = appUtil;
            _logger = logger;

            // The flag is read when the command executes, not here, because query attributes
            // arrive after the view model is constructed.
            VerifyChallengeCommand = new Command(async () =>
            {
                if (_isDirectDepositAuthentication)
                {
                    await VerifyChallengeDirectDeposit();
                }
                else
                {
                    await VerifyChallenge();
                }
            });
        }

        private async Task VerifyChallenge()
        {
            // With an expired session the user is sent to login and nothing is sent to the server.
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            // Only length is checked: an eight-character entry is rejected with an alert, while
            // nine or more characters pass whatever they are.
            if (string.IsNullOrEmpty(Ssn) || Ssn.Length < 9)
            {
                await _alertsHelper.DisplayAlertAsync(
                    TextHelper.GetText("SSNError"),
                    TextHelper.GetText("InvalidSSN"),
                    ResourceHelper.GetText("Ok"));

                return;
            }

            _activityIndicator?.ShowActivityIndicator();

            var request = new StepupChallengeModel()
            {
                Ssn = Ssn
            };

            // The document path builds its service from the HCM client; the direct deposit path
            // uses the APIM client instead.
            _service = _mobileAuthHcmClient.CreateService<IPay>();
            HttpResponseMessage response = null;
            try
            {
                response = await _service.VerifyChallenge(request);
            }
            catch (Exception)
            {
                // A call that fails is answered below as a non-success status is.
            }

            // Hidden after the try block so the spinner goes away whether the call returned or
            // threw.
            _activityIndicator?.HideActivityIndicator();

            if (response?.IsSuccessStatusCode == true)
            {
                // The response body is read as a bare integer result code that picks the case
                // below.
                var result = JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());

                switch (result)
                {
                    // Code 1 means verified; the stored document values go to the DocumentPdf
                    // route as Shell query parameters.
                    case 1:
                        if (_isDirectDepositAuthentication)
                        {
                            await Shell.Current.GoToAsync("../DirectDepositView");
                        }
                        else
                        {
                            var navigationParameter = new Dictionary<string, object>
                            {
                                { "documentId", DocumentId },
                                { "documentUrl", DocumentUrl },
                                { "documentName", DocumentName }
                            };

                            await Shell.Current.GoToAsync("DocumentPdf", navigationParameter);
                        }
                        break;

                    // Code 3 means the account is locked; after the alert the app logs out, so no
                    // retry happens on this screen.
                    case 3:
                        await _alertsHelper.DisplayAlertAsync(
                            TextHelper.GetText("SSNError"),
                            TextHelper.GetText("TaxDocumentsAccountLocked"),
                            ResourceHelper.GetText("Ok"));

                        _appUtil.LogoutApp();
                        break;

                    // Code 2 and any unknown code count as a failed match; answering No goes back,
                    // while Yes clears Ssn so the user can enter it again.
                    case 2:
                    default:
                        if (!await _alertsHelper.DisplayAlertAsync(
                            TextHelper.GetText("SSNError"),
                            TextHelper.GetText("UnableToVerify"),
                            ResourceHelper.GetText("Yes"),
                            ResourceHelper.GetText("No")))
                        {
                            await GoBack();
                        }
                        else
                        {
                            Ssn = null;
                        }
                        break;
                }
            }
            else
            {
                // A failed call or a non-success HTTP status shows a generic error and keeps the
                // entered number, so the user can send it again.
                await _alertsHelper.DisplayAlertAsync(
                    ResourceHelper.GetText("Error"),
                    TextHelper.GetText("VerifyChallengeError"),
                    ResourceHelper.GetText("Ok"));
            }
        }

        private async Task VerifyChallengeDirectDeposit()
        {
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            if (string.IsNullOrEmpty(Ssn) || Ssn.Length < 9)
            {
                await _alertsHelper.DisplayAlertAsync(
                    TextHelper.GetText("SSNError"),
                    TextHelper.GetText("InvalidSSN"),
                    ResourceHelper.GetText("Ok"));

                return;
            }

            _activityIndicator?.ShowActivityIndicator();

            var request = new StepupChallengeModel()
            {
                Ssn = Ssn
            };

            // Unlike the document path, this call goes through the APIM client and its reply is a
            // boolean, so there is no locked-account case here.
            _service = _apimClient.CreateService<IPay>();
            HttpResponseMessage response = null;
            try
            {
                response = await _service.VerifyChallengeDirectDeposit(request);
            }
            catch (Exception)
            {
                // A call that fails is answered below as a non-success status is.
            }

            _activityIndicator?.HideActivityIndicator();

            if (response?.IsSuccessStatusCode == true)
            {
                var isValid = JsonConvert.DeserializeObject<bool>(await response.Content.ReadAsStringAsync());

                // True leads to ../DirectDepositView, which in Shell routing leaves the current
                // page and then goes to that route; false gives the same Yes/No retry choice as
                // the document path.
                if (isValid)
                {
                    if (_isDirectDepositAuthentication)
                    {
                        await Shell.Current.GoToAsync("../DirectDepositView");
                    }
                    else
                    {
                        var naviationParameter = new Dictionary<string, object>
                        {
                            { "documentId", DocumentId },
                            { "documentUrl", DocumentUrl },
                            { "documentName", DocumentName }
                        };

                        await Shell.Current.GoToAsync("DocumentPdf", naviationParameter);
                    }
                }
                else
                {
                    if (!await _alertsHelper.DisplayAlertAsync(
                            TextHelper.GetText("SSNError"),
                            TextHelper.GetText("UnableToVerify"),
                            ResourceHelper.GetText("Yes"),
                            ResourceHelper.GetText("No")))
                    {
                        await GoBack();
                    }
                    else
                    {
                        Ssn = null;
                    }
                }
            }
            else
            {
                await _alertsHelper.DisplayAlertAsync(
                    ResourceHelper.GetText("Error"),
                    TextHelper.GetText("VerifyChallengeError"),
                    ResourceHelper.GetText("Ok"));
            }
        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // The flag depends only on the key being present, not on its value, so a query
            // carrying isDirectDeposit with any value selects the direct deposit path.
            _isDirectDepositAuthentication = query.ContainsKey("isDirectDeposit") ? true : false;

            if (!_isDirectDepositAuthentication)
            {
                // The dictionary indexer throws if a key is missing, so document navigation must
                // supply all three keys, although their values may be null.
                DocumentId = (string)query["documentId"];
                DocumentName = (string)query["documentName"];
                DocumentUrl = (string)query["documentUrl"];

                // The page goes back only when all three values are null; GoBack is not awaited
                // because this method is synchronous.
                if (DocumentId == null && DocumentName == null && DocumentUrl == null)
                {
                    GoBack();
                }
            }
        }
    }
}
