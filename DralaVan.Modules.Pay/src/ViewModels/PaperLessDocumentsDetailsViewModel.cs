/*
 * Holds a paperless options model that arrives through Shell navigation under the key
 * "paperlessDoc" and submits it when the user signs. Signing sets the model's consent flag and
 * sends the model to the pay service, together with a GUID built from the selected client's
 * employee and client ids. The model starts out unset, so ApplyQueryAttributes has to run before
 * the sign command. The page goes back and refreshes only on an HTTP 200 response, and every
 * exception is logged rather than rethrown.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Shell = Microsoft.Maui.Controls.Shell;

namespace DralaVan.Modules.Pay.ViewModels
{
    public partial class PaperLessDocumentsDetailsViewModel : ViewModelBase, ITapLock, IQueryAttributable
    {
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IAuthenticatedApimClient _mobileAuthApimClient;
        private readonly IPay _paperlessApimService;
        [ObservableProperty]
        private PaperLessOptionsModel _selectedPaperLessModel = null!;
        [ObservableProperty]
        private string _userSignature = null!;

        public RelayCommand SignandContinueCommand { get; }

        public PaperLessDocumentsDetailsViewModel(IAppUtil appUtil, IAuthenticatedApimClient mobileAuthApimClient,
            ILogger logger)
        {
            _appUtil = appUtil;
            _mobileAuthApimClient = mobileAuthApimClient;
            _logger = logger;
            // The pay service is created once, from the authenticated client, when the view model
            // is constructed.
            _paperlessApimService = _mobileAuthApimClient.CreateService<IPay>();
            SignandContinueCommand = new RelayCommand(SignandContinue);
        }
        /// <summary>
        /// Runs as async void from the relay command, so this catch is the only place where a
        /// failed submission shows up; the user stays on the page.
        /// </summary>
        private async void SignandContinue()
        {
            try
            {
                // The flag is set on the model before the call so that the submitted payload
                // carries the consent.
                SelectedPaperLessModel.HasConsented = true;
                var result = await _paperlessApimService.SubmitPaperlessDocuments(EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid.Value, _appUtil.SelectedClient.ClientId).ToString() , SelectedPaperLessModel);
                // Any status other than OK leaves the page as it is, with nothing logged.
                if (result.StatusCode == HttpStatusCode.OK)
                {
                    await GoBackAndRefresh();
                }
            }

            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }

        }




        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            try
            {
                // A missing key or a value of another type throws here; the catch logs it and
                // keeps the previous model.
                SelectedPaperLessModel = (PaperLessOptionsModel)query["paperlessDoc"];
            }

            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }

        }

        public TapLockVars TapLockVars { get; set; }
    }
}
