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
    /// <summary>
    /// Same flow as QuaviVoLoader, but for the pay card wallet. The body is read as
    /// QuaviVoResponseModel, and enrolment comes from PayCardWalletStatus, not Status.
    /// </summary>
    public class PayCardLoader : IObserver<HttpResponseMessage>
    {
        private readonly DashboardViewModel _dashboardViewModel;
        private readonly ILogger _logger;
        private readonly IWalletHelper _walletHelper;

        public PayCardLoader(DashboardViewModel dashboardViewModel, ILogger logger, IWalletHelper walletHelper)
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
            _dashboardViewModel.HandleError(AppFeature.PayCard, error);
        }

        public async void OnNext(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                var payCardResponse = ServiceHelper<QuaviVoResponseModel>.ReadResponse(response).Result;
                if (payCardResponse != null && payCardResponse.PayCardWalletStatus == "Enrolled")
                {
                    // Tracked only when PayCardWalletStatus equals "Enrolled" exactly. A null body
                    // skips tracking but is still passed to LoadPayCardData.
                    _logger.TrackEvent("Registered PayCard User");
                }
                
                _dashboardViewModel.LoadPayCardData(payCardResponse);
            }
            else
            {
                var error = await ServiceHelper<QuaviVoErrorResponseModel>.ReadResponse(response);

                _walletHelper.LogQuaviVoError("ZallariaCard Api Error", error);

                // The error body is read with the QuaviVo error model and passed in place of an
                // exception.
                _dashboardViewModel.HandleError(AppFeature.PayCard, null, error);
            }
        }
    }
}
