using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// A time card exception ("Exception") that the employee acknowledges
    /// (acknowledgetimecardexception).
    /// </summary>
    public partial class AcknowledgeExceptionViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IToast _toastHelper;
        private readonly ILogger _logger;

        [ObservableProperty]
        private TimeCardExceptionOccurrence _selectedException;

        public AcknowledgeExceptionViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient, IAlertsHelper alertsHelper, IToast toastHelper, ILogger logger)
        {
            _appUtil = appUtil;
            _apimClient = apimClient;
            _alertsHelper = alertsHelper;
            _toastHelper = toastHelper;
            _logger = logger;
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("Exception", out var value) && value is TimeCardExceptionOccurrence exception)
                SelectedException = exception;
        }

        [RelayCommand]
        private async Task Acknowledge()
        {
            if (SelectedException == null)
                return;
            try
            {
                var response = await _apimClient.CreateService<ITimeCardService>().AcknowledgeException(_appUtil.SelectedClient.ClientId, SelectedException);
                if (response.IsSuccessStatusCode)
                {
                    _toastHelper.ShowToast(TextHelper.GetText("ExceptionAcknowledged"), true);
                    await GoBackAndRefresh();
                }
                else
                {
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("AlertOk"));
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("AlertOk"));
            }
        }
    }
}
