/*
 * Loads the attestation questions for the selected client and employee from the time punch
 * service, lets the view record answers, and posts the completed attestation back.
 * CustomAttestationDate comes from the navigation query. Initialize must run LoadData before
 * UpdateAnswer or submit, because both dereference CustomAttestation. On submit, every question
 * needs an answer. The source and survey time are then set, the response is posted, the TimeCard
 * tile is flagged for refresh, and the page navigates back before a toast appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using static DralaVan.Modules.TimeCard.Helpers.TextHelper;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    [QueryProperty(nameof(CustomAttestationDate), nameof(CustomAttestationDate))]
    public partial class CustomAttestationViewModel : ViewModelBase, ITapLock
    {
        readonly IAuthenticatedApimClient _mobileAuthApimClient;
        readonly IAppUtil _appUtil;
        readonly IAppSettings _appSettings;
        readonly ILogger _logger;
        readonly IAlertsHelper _alertsHelper;
        readonly IActivityIndicator _activityIndicator;
        readonly IToast _toastHelper;
        
        [ObservableProperty] private CustomAttestation _customAttestation;
        /// <summary>
        /// The navigation query fills this through the class attribute. The default
        /// DateTime.MinValue means no date was passed, and submit then uses the current UTC time
        /// instead.
        /// </summary>
        [ObservableProperty] private DateTime _customAttestationDate;
        [ObservableProperty] private bool _hasCustomAttestationQuestions;
        /// <summary>
        /// Starts empty so bindings have a list before LoadData replaces it with the loaded
        /// questions.
        /// </summary>
        [ObservableProperty] List<CustomAttestationQuestion> _attestationQuestions =
            new List<CustomAttestationQuestion>();
        
        public TapLockVars TapLockVars { get; set; }

        ITimePunchService _timePunchService;

        public CustomAttestationViewModel(IAppUtil appUtil, IAppSettings appSettings,
            IAuthenticatedApimClient authenticatedApimClient, ILogger logger, IAlertsHelper alertsHelper,
            IActivityIndicator activityIndicator, IToast toastHelper)
        {
            _appUtil = appUtil;
            _appSettings = appSettings;
            _mobileAuthApimClient = authenticatedApimClient;
            _logger = logger;
            _alertsHelper = alertsHelper;
            _activityIndicator = activityIndicator;
            _toastHelper = toastHelper;
            // The service proxy is created once from the authenticated client and reused by both
            // loading and submitting.
            _timePunchService = _mobileAuthApimClient.CreateService<ITimePunchService>();

            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
            HasBackButton = true;
        }

        /// <summary>
        /// Declared async void, so nothing awaits it and exceptions must be caught here. Any load
        /// failure is logged and shown as a connection alert.
        /// </summary>
        public async void Initialize()
        {
            try
            {
                await LoadData();
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionErrorTitle"),
                    ResourceHelper.GetText("NoConnection"),
                    ResourceHelper.GetText("AlertOk"));
            }
        }

        async Task GoBackFromSurvey()
        {
            await GoBack();
        }

        [RelayCommand]
        async Task SubmitCustomAttestation()
        {
            try
            {
                // Blocks submission when any answer is null. For example, answers Yes, null, No
                // stop here with an alert, and nothing is posted.
                if (CustomAttestation.Questions.Any(e => !e.Answer.HasValue))
                {
                    await _alertsHelper.DisplayAlertAsync(GetText("Error"), GetText("AnswerAllQuestions"),
                        GetText("AlertOk"));
                    return;
                }

                CustomAttestation.Source = CustomAttestationSource.Online;
                // A passed date is converted from its kind to UTC before sending. With no date
                // passed, the stored time is the moment of submission.
                CustomAttestation.SurveyDateTime = CustomAttestationDate != DateTime.MinValue
                    ? CustomAttestationDate.ToUniversalTime()
                    : DateTime.UtcNow;

                // A null EmployeeUid is sent as its type's default value rather than failing here.
                await _timePunchService.PostCustomAttestationResponse(_appUtil.SelectedClient.ClientId,
                    _appUtil.SelectedClient.EmployeeUid.GetValueOrDefault(), CustomAttestation);
                _activityIndicator.HideActivityIndicator();
                // Marks the TimeCard tile so it reloads after the post. First requires a TimeCard
                // entry in the feature list.
                _appUtil.Features.First(f => f.AppFeature == AppFeature.TimeCard).ShouldRefreshTile = true;

                // Navigation back is awaited first, and the success toast is raised only after
                // returning.
                await GoBackFromSurvey();
                _toastHelper.ShowToast(GetText("CustomAttestationSubmitted"), true, true, false);

                _logger.TrackEvent("User Submitted Custom Attestation");
            }
            catch (AppNetworkError error)
            {
                // Network errors get the connection alert. Any other failure falls to the next
                // handler and reports that the attestation was not submitted.
                _logger.ReportException(error);
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionErrorTitle"),
                    ResourceHelper.GetText("NoConnection"),
                    ResourceHelper.GetText("AlertOk"));
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                await _alertsHelper.DisplayAlertAsync(GetText("Error"),
                    GetText("CustomAttestationNotSubmitted"),
                    ResourceHelper.GetText("AlertOk"));
            }
        }

        async Task LoadData()
        {
            //Get Attestation Questions
            var response = await _timePunchService.GetCustomAttestationQuestions(_appUtil.SelectedClient.ClientId,
                _appUtil.SelectedClient.EmployeeUid.GetValueOrDefault());

            // A null or unsuccessful response leaves CustomAttestation unchanged. After a failed
            // first load it stays null, and the check below returns early.
            if (response != null && response.IsSuccessStatusCode)
            {
                CustomAttestation = await ServiceHelper<CustomAttestation>.ReadResponse(response);
            }

            if (CustomAttestation?.Questions == null)
                return;

            foreach (var question in CustomAttestation.Questions)
            {
	            // Each question's options are replaced with fixed Yes (id 1) and No (id 2)
	            // choices, discarding any options that came in the response.
	            question.QuestionOptions = new List<CustomAttestationQuestionOption>()
	            {
		            new CustomAttestationQuestionOption()
		            {
			            QuestionOptionText = "Yes", QuestionOptionId = 1
		            },
		            new CustomAttestationQuestionOption()
		            {
			            QuestionOptionId = 2, QuestionOptionText = "No"
		            }
	            };
            }

            // The same list instance is shared with CustomAttestation, so answers set through
            // UpdateAnswer are the ones submit checks and posts.
            AttestationQuestions = CustomAttestation.Questions;
            // Set only once questions have loaded, so it stays false when the early return above
            // is taken.
            HasCustomAttestationQuestions = true;
        }

        public void UpdateAnswer(string questionId, string value)
        {
            // Matches by comparing each question id's string form with the given id. An unknown id
            // finds nothing, and the answer is dropped.
            var question = CustomAttestation.Questions.FirstOrDefault(qs => qs.QuestionId.ToString() == questionId);

            question?.UpdateAnswer(value);
        }
    }
}
