using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The attestation survey that came back with the last punch: each question answered yes or
    /// no, then submitted (submitAttestation).
    /// </summary>
    public partial class PunchSurveyViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedHcmClient _authenticatedHcmClient;
        private readonly IAlertsHelper _alertsHelper;
        private readonly ILogger _logger;

        /// <summary>The survey's questions (its responses), as the page lists them.</summary>
        [ObservableProperty]
        private ObservableCollection<AttestationResponse> _attestationSurvey;

        public PunchSurveyViewModel(IAppUtil appUtil, IAuthenticatedHcmClient authenticatedHcmClient, IAlertsHelper alertsHelper, ILogger logger)
        {
            _appUtil = appUtil;
            _authenticatedHcmClient = authenticatedHcmClient;
            _alertsHelper = alertsHelper;
            _logger = logger;
            AttestationSurvey = new ObservableCollection<AttestationResponse>(Survey?.Responses ?? new List<AttestationResponse>());
        }

        private AttestationSurvey Survey => _appUtil.LastPunchResponse?.AttestationResponse?.AttestationSurvey;

        [RelayCommand]
        private async Task SubmitPunchSurvey()
        {
            if (Survey == null)
                return;
            if (AttestationSurvey.Any(r => !r.Answer.HasValue))
            {
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("AnswerAllQuestions"), TextHelper.GetText("AlertOk"));
                return;
            }
            try
            {
                Survey.Responses = AttestationSurvey.ToList();
                await _authenticatedHcmClient.CreateService<ITimePunchService>().SubmitAttestation(Survey);
                await Shell.Current.GoToAsync("//MainTabBar/Home");
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
    }
}
