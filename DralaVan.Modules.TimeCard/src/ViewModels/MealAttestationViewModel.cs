/*
 * Runs a branching meal attestation questionnaire and submits the answers, either back to a
 * detailed punch page or as a new quick punch. On navigation the question list is loaded from a
 * local cache row written today (UTC), or else fetched from the time punch service and cached.
 * Exactly one question is shown at a time through its IsVisible flag. ShowedQuestionsList records
 * the path of shown questions and serves as the back stack. QuestionsOnTheSameLevel holds the
 * queued next candidates, which ShowNextQuestion consumes. Submit turns the recorded path, with
 * each question's selected options, into JSON.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Config;
using DralaVan.Shared.Data.Tables;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.Resources;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Globalization;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    [QueryProperty(nameof(IsDetailedPunch), "IsDetailed")]
    [QueryProperty(nameof(DepartmentUid), "DepartmentUid")]
    public partial class MealAttestationViewModel : ViewModelBase
    {
        private IAppUtil _appUtil;
        private IAppConfiguration _appConfig;
        private IAlertsHelper _alertsHelper;
        private IMobileAuthHcmClient _mobileAuthHcmClient;
        private IAuthenticatedApimClient _mobileAuthApimClient;
        private ILogger _logger;
        private ITimePunchService _timePunchService;
        private IPunchHelper _punchHelper;
        private IActivityIndicator _activityIndicator;
        private IMealAttestationDb _mealAttestationDb;

        /// <summary>
        /// Full question set, including the questions not yet reached; the single item with
        /// IsVisible set is the current question.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<MealAttestationQuestion> _mealAttestationQuestions;

        [ObservableProperty]
        private QuestionOption _selectedQuestionOption;

        /// <summary>
        /// Questions shown so far, in order, with the current one last; Submit answers exactly
        /// these, and going back pops from it.
        /// </summary>
        [ObservableProperty]
        private List<MealAttestationQuestion> _showedQuestionsList;

        /// <summary>
        /// Pending next candidates under one parent question and option, in source-list order;
        /// ApplyChangesToDependantProperties shows and removes the first.
        /// </summary>
        [ObservableProperty]
        private List<MealAttestationQuestion> _questionsOnTheSameLevel;

        [ObservableProperty]
        private bool _isNextButtonVisible;

        [ObservableProperty]
        private bool _isSubmitButtonVisible;

        /// <summary>
        /// Set from the "IsDetailed" navigation query; picks whether Submit returns the answers or
        /// creates a punch itself.
        /// </summary>
        [ObservableProperty]
        private bool _isDetailedPunch;

        /// <summary>
        /// Set from the "DepartmentUid" query and only forwarded to the pay item attestation page
        /// in Submit.
        /// </summary>
        [ObservableProperty]
        private long _departmentUid;

        /// <summary>
        /// Constructor for MealAttestationViewModel.
        /// </summary>
        public MealAttestationViewModel(
            IAppUtil appUtil,
            IAppConfiguration appConfig,
            IAlertsHelper alertsHelper,
            IPunchHelper punchHelper,
            IMobileAuthHcmClient mobileAuthHcmClient,
            IAuthenticatedApimClient authenticatedApimClient,
            IActivityIndicator activityIndicator,
            IMealAttestationDb mealAttestationDb,
            ILogger logger)
        {
            _appUtil = appUtil;
            _appConfig = appConfig;
            _alertsHelper = alertsHelper;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _mobileAuthApimClient = authenticatedApimClient;
            _logger = logger;
            // The punch service proxy is built once from the authenticated APIM client and reused
            // for every question fetch.
            _timePunchService = _mobileAuthApimClient.CreateService<ITimePunchService>();
            _punchHelper = punchHelper;
            _activityIndicator = activityIndicator;
            _mealAttestationDb = mealAttestationDb;
            // Both lists start empty rather than null so that Add, Any and FirstOrDefault work
            // before any questions load.
            ShowedQuestionsList = new List<MealAttestationQuestion>();
            QuestionsOnTheSameLevel = new List<MealAttestationQuestion>();
        }

        /// <summary>
        /// Entry point when the page appears: loads the questions, which also puts the first
        /// visible one into the history.
        /// </summary>
        public async Task OnNavigatedTo()
        {
            _activityIndicator.HideActivityIndicator();
            await PopulateMealAttestationQuestions();
        }

        ///<Summary>
        /// Method that checks if previous question command is enabled.
        ///</Summary>
        private bool IsPreviousQuestionCommandEnabled() => ShowedQuestionsList != null && ShowedQuestionsList.Count > 1;

        ///<Summary>
        /// Method that populates meal attestation questions from database or by calling service if it's first time.
        ///</Summary>
        private async Task PopulateMealAttestationQuestions()
        {
            try
            {
                _activityIndicator.ShowActivityIndicator();

                var localMealAttestationQuestions = await _mealAttestationDb.GetLastMealAttestationAsync();

                if (localMealAttestationQuestions is not null)
                {
                    // The stored UpdatedDate was written in this same en-US pattern from UTC time,
                    // so it parses back to a UTC moment; any write since midnight UTC today counts
                    // as fresh and skips the service call.
                    if (DateTime.ParseExact(localMealAttestationQuestions.UpdatedDate, "M/d/yyyy h:mm:ss tt", new CultureInfo("en-US")) >= DateTime.UtcNow.Date)
                    {
                        // The cached JSON was serialized after the first question's IsVisible was
                        // set to true, so the first visible item restored here is the opening
                        // question.
                        var mealAttestationList = JsonConvert.DeserializeObject<List<MealAttestationQuestion>>(localMealAttestationQuestions.MealAttestation);
                        var firstQuestion = mealAttestationList.FirstOrDefault(x => x.IsVisible);
                        MealAttestationQuestions = new ObservableCollection<MealAttestationQuestion>(mealAttestationList);
                        ShowedQuestionsList.Add(firstQuestion);
                        _logger.TrackEvent("Retrieved meal attestation questions from cache.");
                    }
                    else
                    {
                        // A cache row from an earlier UTC day is replaced by a fresh fetch, as is
                        // the case with no row at all.
                        await AssignMealAttestationQuestionsAsync();
                    }
                }
                else
                {
                    await AssignMealAttestationQuestionsAsync();
                }
            }
            catch (Exception e)
            {
                _logger.TrackEvent("Populate meal attestation questions error occurred.");
                _logger.ReportException(e);
            }
            finally
            {
                _activityIndicator.HideActivityIndicator();
            }
        }

        ///<Summary>
        /// Method that assigns first question, inserts it to database and sets meal attestation questions.
        ///</Summary>
        private async Task AssignMealAttestationQuestionsAsync()
        {
            // The request date is today's UTC midnight, e.g. a string ending in "T00:00:00", so
            // every request made on one UTC day asks for the same day.
            var punchDate = DateTime.UtcNow.Date.ToString("yyyy-MM-ddTHH:mm:ss", new CultureInfo("en-US"));

            var mealAttestationQuestionsResponse = await _timePunchService.GetMealAttestationQuestions(_appUtil.SelectedClient.ClientId, punchDate);

            if (mealAttestationQuestionsResponse.IsSuccessStatusCode)
            {
                var mealAttestationQuestions = await ServiceHelper<List<MealAttestationQuestion>>.ReadResponse(mealAttestationQuestionsResponse);

                // An empty service list leaves the history empty, so no question is shown.
                var firstQuestion = mealAttestationQuestions.FirstOrDefault();
                if (firstQuestion is not null)
                {
                    // The visibility flag is set before serialization below, so the cached copy
                    // restores the same starting question.
                    firstQuestion.IsVisible = true;
                    ShowedQuestionsList.Add(firstQuestion);
                }

                MealAttestationQuestions = new ObservableCollection<MealAttestationQuestion>(mealAttestationQuestions);

                var mealAttestation = new Shared.Models.TimeCard.MealAttestationModel
                {
                    MealAttestation = JsonConvert.SerializeObject(mealAttestationQuestions),
                    CreatedDate = DateTime.UtcNow.ToString("M/d/yyyy h:mm:ss tt", new CultureInfo("en-US")),
                    UpdatedDate = DateTime.UtcNow.ToString("M/d/yyyy h:mm:ss tt", new CultureInfo("en-US"))
                };

                // Deleting before inserting keeps a single cached row for
                // GetLastMealAttestationAsync to read.
                await _mealAttestationDb.DeleteAllMealAttestationsAsync();
                await _mealAttestationDb.InsertMealAttestationAsync(mealAttestation);
                _logger.TrackEvent("Inserted meal attestation questions to cache.");
            }
            else
            {
                // A non-success response clears the questions and leaves the existing cache row
                // untouched.
                MealAttestationQuestions = new ObservableCollection<MealAttestationQuestion>();
            }
        }

        ///<Summary>
        /// Method that applies changes to bindable dependant properties.
        ///</Summary>
        private void ApplyChangesToDependantProperties()
        {
            // Callers only get here with a non-empty queue; an empty one would make nextQuestion
            // null and the assignment below throw.
            var nextQuestion = QuestionsOnTheSameLevel.FirstOrDefault();

            // Hides whatever is showing so the newly chosen question is the only visible one.
            MealAttestationQuestions.Where(x => x.IsVisible).ToList().ForEach(y =>
            {
                y.IsVisible = false;
            });

            nextQuestion.IsVisible = true;
            ShowedQuestionsList.Add(nextQuestion);
            PreviousQuestionCommand.NotifyCanExecuteChanged();
            SubmitCommand.NotifyCanExecuteChanged();
            // Both buttons are hidden after every advance, so neither Next nor Submit stays on
            // screen for the new question.
            IsNextButtonVisible = false;
            IsSubmitButtonVisible = false;
            // Removing the shown item makes the next call take the following sibling, e.g. a queue
            // of Q3 and Q4 shows Q3 now and Q4 on the next press.
            QuestionsOnTheSameLevel.Remove(nextQuestion);
        }

        ///<Summary>
        /// Method that shows next question base on answer or submit button whenever there is no questions.
        ///</Summary>
        [RelayCommand]
        public void ShowNextQuestion()
        {
            try
            {
                _activityIndicator.ShowActivityIndicator();

                List<MealAttestationQuestion> mealAttestationSelectedOptions = new();

                // While siblings are queued, Next shows them in turn without looking at the
                // current question's answer.
                if (QuestionsOnTheSameLevel.Any())
                {
                    ApplyChangesToDependantProperties();
                }
                else
                {
                    // With no option selected, selectedOption is null and the lookup below throws;
                    // the catch at the end logs it and nothing advances.
                    var currentQuestion = MealAttestationQuestions.FirstOrDefault(x => x.IsVisible);
                    var selectedOption = currentQuestion.QuestionOptions.FirstOrDefault(x => x.IsSelected);

                    // Get all questions which depend on current question and current question option.
                    mealAttestationSelectedOptions = MealAttestationQuestions.Select(x => x)
                        .Where(x => x.DependsOnQuestionId == currentQuestion.QuestionId
                            && x.DependsOnQuestionOptionId == selectedOption.QuestionOptionId)
                        .ToList();

                    // Children of the chosen option take priority: they replace the queue, and the
                    // first of them is shown right away.
                    if (mealAttestationSelectedOptions.Any())
                    {
                        QuestionsOnTheSameLevel = mealAttestationSelectedOptions;
                        ApplyChangesToDependantProperties();
                    }
                    else
                    {
                        // Get all questions which depend on same parent question as current and with order greater than order of current question.
                        // So that method always shows the following question.
                        mealAttestationSelectedOptions = MealAttestationQuestions.Select(x => x)
                        .Where(x => x.DependsOnQuestionId == currentQuestion.DependsOnQuestionId && x.DependsOnQuestionOptionId == currentQuestion.DependsOnQuestionOptionId
                            && x.QuestionOrder > currentQuestion.QuestionOrder)
                        .ToList();

                        // Example: the current question is order 2 under parent A's option X, and
                        // A/X also has orders 3 and 4; both are queued and the first listed is
                        // shown.
                        if (mealAttestationSelectedOptions.Any())
                        {
                            QuestionsOnTheSameLevel = mealAttestationSelectedOptions;
                            ApplyChangesToDependantProperties();
                        }
                        else
                        {
                            // No children and no later siblings means the path is complete, so
                            // only Submit is offered.
                            IsNextButtonVisible = false;
                            IsSubmitButtonVisible = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.TrackEvent("Meal attestation show next question error occurred.");
                _logger.ReportException(e);
            }
            finally
            {
                _activityIndicator.HideActivityIndicator();
            }
        }

        ///<Summary>
        /// Method that grabs last shown question and shows it.
        ///</Summary>
        private void ShowPreviousQuestion()
        {
            try
            {
                _activityIndicator.ShowActivityIndicator();

                // The current question is the single visible one, which is normally the last entry
                // in ShowedQuestionsList.
                var currentQuestion = MealAttestationQuestions.FirstOrDefault(x => x.IsVisible);

                // TakeWhile keeps the entries before the current one, and LastOrDefault picks the
                // one just before it, e.g. history Q1, Q2, Q3 with Q3 current gives Q2. If the
                // current question heads the list, the fallback is the last entry; the index
                // requires a non-empty list, which PreviousQuestion guarantees.
                var lastQuestion = ShowedQuestionsList.TakeWhile(x => x != currentQuestion).DefaultIfEmpty(ShowedQuestionsList[^1]).LastOrDefault();
                if (lastQuestion is not null)
                {
                    // Make all visible questions false.
                    MealAttestationQuestions.Where(x => x.IsVisible).ToList().ForEach(cc => { cc.IsVisible = false; });

                    // Make all currently options selected to false so that submit does not give invalid responses.
                    currentQuestion.QuestionOptions.ForEach(x => { x.IsSelected = false; });

                    lastQuestion.IsVisible = true;
                    // Popping the current question keeps the history equal to the path that Submit
                    // will report.
                    ShowedQuestionsList.Remove(currentQuestion);
                    // Dropping queued siblings makes the next press of Next recompute candidates
                    // from the restored question's answer.
                    QuestionsOnTheSameLevel.Clear();
                    PreviousQuestionCommand.NotifyCanExecuteChanged();
                    IsNextButtonVisible = true;
                    IsSubmitButtonVisible = false;
                }
            }
            catch (Exception e)
            {
                _logger.TrackEvent("Meal attestation show previous question error occurred.");
                _logger.ReportException(e);
            }
            finally
            {
                _activityIndicator.HideActivityIndicator();
            }
        }
        ///<Summary>
        /// Method that submits answers for meal attestation.
        ///</Summary>
        [RelayCommand]
        private async Task Submit()
        {
            try
            {
                _activityIndicator.ShowActivityIndicator();

                List<MealAttestationAnswer> mealAttestationAnswers = new();
                // Every question on the path becomes one answer entry, keeping only its selected
                // options, so questions left behind by going back are not included.
                foreach (var item in ShowedQuestionsList)
                {
                    var mealAttestationAnswer = new MealAttestationAnswer
                    {
                        QuestionId = item.QuestionId,
                        QuestionText = item.QuestionText,
                        QuestionOptions = item.QuestionOptions.Where(x => x.IsSelected).ToList()
                    };
                    mealAttestationAnswers.Add(mealAttestationAnswer);
                }
                var strAttestationAnswers = JsonConvert.SerializeObject(mealAttestationAnswers);

                // In detailed mode no punch is made here; the JSON goes back to the previous page
                // under "MealAttestationAnswers" for it to use.
                if (IsDetailedPunch)
                {
                    var parameters = new Dictionary<string, object> {{ "MealAttestationAnswers", strAttestationAnswers } };
                    // The indicator is hidden before navigating because the awaited navigation
                    // runs before finally.
                    _activityIndicator.HideActivityIndicator();
                    await GoBackAndRefresh(parameters);
                }
                else
                {

                    // The helper receives the answers JSON and reports success as a bool rather
                    // than throwing.
                    bool isPunchCreated = await _punchHelper.TryCreatePunch(strAttestationAnswers);
                    if (isPunchCreated)
                    {
                        _logger.TrackEvent("Created quick punch with meal attestation.");

                        // If last punch response has an attestation
                        if (_appUtil.PunchInformation.HasPayItemAttestation &&
                            (_appUtil.PunchInformation.HasPayItems || _appUtil.AuthorizedAccess.HasAddEditDeletePayItem || _appUtil.AuthorizedAccess.HasAddUnitPayItem))
                        {
                            // Only the first answered question is checked, for a selected option
                            // whose text equals "Yes" exactly (ordinal, case-sensitive); with no
                            // such option the flow goes home instead.
                            var defaultAttestationOption = mealAttestationAnswers[0]?.QuestionOptions.ToList().FirstOrDefault(q => q.QuestionOptionText.Equals("Yes"));
                            if (defaultAttestationOption != null)
                            {
                                // Keys here are lowercase ("isDetailed", "departmentUid"), unlike
                                // the query names this view model itself reads.
                                var parameters = new Dictionary<string, object> {
                                    { "isDetailed", true },
                                    { "departmentUid", DepartmentUid },
                                    { "defaultAnswer", defaultAttestationOption.QuestionOptionText }
                                };
                                await Shell.Current.GoToAsync("PunchPayItemAttestation", parameters);
                            }
                            else
                            {
                                await Shell.Current.GoToAsync("//MainTabBar/Home");
                            }
                        }
                        else
                        {
                            await Shell.Current.GoToAsync("//MainTabBar/Home");
                        }
                    }
                    else if (_appUtil.LastPunchResponse?.AttestationResponse?.AttestationSurvey != null)
                    {
                        // If last punch response has a survey, attempt to navigate, catching any errors incase page doesn't exist (surveys are deprecated)
                        try
                        {
                            await Shell.Current.GoToAsync("PunchSurvey");
                        }
                        catch (Exception e)
                        {
                            _logger.ReportError($"Error navigating to survey {e}");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.TrackEvent("Submit meal attestation error occurred.");
                _logger.ReportException(e);
            }
            finally
            {
                _activityIndicator.HideActivityIndicator();
            }
        }

        ///<Summary>
        /// Method that executes show previous question method.
        ///</Summary>
        [RelayCommand]
        private void PreviousQuestion()
        {
            // The generated command has no CanExecute predicate, so the at-least-two-entries rule
            // is enforced here; with one entry there is nothing to go back to.
            if (IsPreviousQuestionCommandEnabled())
            {
                ShowPreviousQuestion();
            }
        }
    }
}
