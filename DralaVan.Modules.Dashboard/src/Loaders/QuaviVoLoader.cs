/*
 * Turns HTTP responses from the earned-wage-access service into dashboard updates. A successful
 * response is read as QuaviVoResponseModel, logged as an enrolment event when its Status is
 * "Enrolled", and passed to the view model. A failed response is read as
 * QuaviVoErrorResponseModel, logged through the wallet helper and passed to HandleError with no
 * exception. A source failure goes to HandleError under AccessEarnedWages.
 */
using System;
using System.Net.Http;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Pay;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class QuaviVoLoader : IObserver<HttpResponseMessage>
    {
        private readonly DashboardViewModel _dashboardViewModel;
        private readonly ILogger _logger;
        private readonly IWalletHelper _walletHelper;

        /// <summary>
        /// Only the view model is null-checked; the logger and wallet helper are stored as given
        /// and are used in OnNext.
        /// </summary>
        public QuaviVoLoader(DashboardViewModel dashboardViewModel, ILogger logger, IWalletHelper walletHelper)
        {
            if (dashboardViewModel == null)
            {
                throw new ArgumentNullException(nameof(dashboardViewModel));
            }
            _dashboardViewModel = dashboardViewModel;
            _logger = logger;
            _walletHelper = walletHelper;
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
            _dashboardViewModel.HandleError(AppFeature.AccessEarnedWages, error);
        }

        public async void OnNext(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                var quaviVoResponse = ServiceHelper<QuaviVoResponseModel>.ReadResponse(response).Result;

                //track if user enrolled
                if (quaviVoResponse != null && quaviVoResponse.Status == "Enrolled")
                {
                    // Tracked only when Status equals "Enrolled" exactly, case included. A null
                    // body skips tracking but is still passed to LoadQuaviVoData.
                    _logger.TrackEvent("Registered EWA User");
                }

                _dashboardViewModel.LoadQuaviVoData(quaviVoResponse);
            }
            else
            {
                var error = await ServiceHelper<QuaviVoErrorResponseModel>.ReadResponse(response);

                _walletHelper.LogQuaviVoError("EarnedWageAccess Api Error", error);

                // The parsed error body goes in the third argument with null for the exception, so
                // the view model receives the service's error body instead of an exception.
                _dashboardViewModel.HandleError(AppFeature.AccessEarnedWages, null, error);
            }
        }
    }
}
