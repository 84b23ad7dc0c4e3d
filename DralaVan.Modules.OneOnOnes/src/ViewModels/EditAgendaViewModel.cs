using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.OneOnOnes.Constants;
using DralaVan.Modules.OneOnOnes.Enums;
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.Services;
using DralaVan.Modules.OneOnOnes.Validators;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Validators;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.OneOnOnes.ViewModels;

/// <summary>
/// The agenda editor of a 1-on-1: its name, description and topics (text, multiple choice,
/// range), which can be added, removed (unpublished) and moved; Publish sends the whole agenda.
/// </summary>
public partial class EditAgendaViewModel : ViewModelBase
{
    private readonly ITalentApiClient _talentApiClient;
    private readonly IAlertsHelper _alertsHelper;
    public readonly ILogger _logger;

    [ObservableProperty] private int _oneOnOnePk;
    [ObservableProperty] private OneOnOneDetailsModel _oneOnOneDetailsNode;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(UserHasMadeChangesAndCanPublish))] private bool _userHasMadeChanges;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(UserHasMadeChangesAndCanPublish))] private bool _errorsExist;

    public ObservableCollection<QuestionAndNotes> OneOnOneQuestionAndNotesList { get; } = new();

    public bool UserHasMadeChangesAndCanPublish => UserHasMadeChanges && !ErrorsExist
        && OneOnOneQuestionAndNotesList.OfType<McqQuestionAndNotes>().All(q => q.MultipleChoiceValidation?.IsValid != false);

    public EditAgendaViewModel(ITalentApiClient talentApiClient, IAlertsHelper alertsHelper, ILogger logger)
    {
        _talentApiClient = talentApiClient;
        _alertsHelper = alertsHelper;
        _logger = logger;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue(OneOnOneDetailsViewModel.OneOnOnePkKey, out var pk))
            OneOnOnePk = (int)pk;
    }

    public async Task OnNavigatedTo()
    {
        IsBusy = true;
        try
        {
            var details = (await _talentApiClient.SendQueryAsync<OneOnOneDetailsModelQuery>(Queries.GetOneOnOneDetailsQuery(OneOnOnePk))).OneOnOne;
            OneOnOneQuestionAndNotesList.Clear();
            foreach (var question in details.QuestionSet?.TypedQuestions?.Edges.Select(e => e.Node) ?? Enumerable.Empty<TypedQuestion>())
            {
                var item = OneOnOneDetailsViewModel.CreateQuestionAndNotes(question);
                item.IsEditable = question.IsEditable;
                OneOnOneQuestionAndNotesList.Add(item);
            }
            OneOnOneDetailsNode = details;
            UserHasMadeChanges = ErrorsExist = false;
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("ErrorMsg"), ResourceHelper.GetText("AlertOk"));
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private void DataChanged() => UserHasMadeChanges = true;

    [RelayCommand]
    private async Task ActionMain() => await GoBack();

    [RelayCommand]
    private async Task AddNewTopic()
    {
        var text = TextHelper.GetText("TopicTypeText");
        var multiChoice = TextHelper.GetText("TopicTypeMultipleChoice");
        var range = TextHelper.GetText("TopicTypeRange");
        var choice = await _alertsHelper.DisplayActionSheetAsync(TextHelper.GetText("AddNewAgenda"), TextHelper.GetText("Cancel"), new[] { text, multiChoice, range });

        QuestionAndNotes topic;
        if (choice == text)
            topic = new QuestionAndNotes { Type = OneOnOneConstants.TextQuestionType };
        else if (choice == multiChoice)
            topic = new McqQuestionAndNotes { Type = OneOnOneConstants.MultiOptionQuestionType, OptionsList = new ObservableCollection<Option>() };
        else if (choice == range)
            topic = new RangeQuestionAndNotes { Type = OneOnOneConstants.RangeQuestionType, Start = 1, End = 5 };
        else
            return;

        topic.State = (int)QuestionStates.Published;
        topic.IsEditable = true;
        OneOnOneQuestionAndNotesList.Add(topic);
        if (topic is McqQuestionAndNotes mcq)
        {
            mcq.AddNewOption();
            MultipleChoiceValidator(mcq);
        }
        UserHasMadeChanges = true;
    }

    /// <summary>A new topic leaves the list; a saved one is unpublished (kept, hidden).</summary>
    [RelayCommand]
    private void Remove(QuestionAndNotes topic)
    {
        if (topic.IsNew)
        {
            OneOnOneQuestionAndNotesList.Remove(topic);
        }
        else
        {
            topic.State = (int)QuestionStates.Draft;
            topic.NotifyPropertyChanged(nameof(QuestionAndNotes.IsPublished));
        }
        UserHasMadeChanges = true;
    }

    [RelayCommand]
    private void MoveUp(QuestionAndNotes topic) => Move(topic, -1);

    [RelayCommand]
    private void MoveDown(QuestionAndNotes topic) => Move(topic, 1);

    private void Move(QuestionAndNotes topic, int by)
    {
        var index = OneOnOneQuestionAndNotesList.IndexOf(topic);
        if (index + by < 0 || index + by >= OneOnOneQuestionAndNotesList.Count)
            return;
        OneOnOneQuestionAndNotesList.Move(index, index + by);
        UserHasMadeChanges = true;
    }

    [RelayCommand]
    private void AddNewOption(McqQuestionAndNotes question)
    {
        question.AddNewOption();
        MultipleChoiceValidator(question);
        UserHasMadeChanges = true;
    }

    [RelayCommand]
    private void RemoveOptionAt(Option option)
    {
        var question = OneOnOneQuestionAndNotesList.OfType<McqQuestionAndNotes>().FirstOrDefault(q => q.OptionsList.Contains(option));
        if (question != null)
            RemoveOption(option.Index, question);
    }

    public IRelayCommand RemoveOptionCommand => RemoveOptionAtCommand;

    public void RemoveOption(int index, McqQuestionAndNotes question)
    {
        question.RemoveOption(index);
        MultipleChoiceValidator(question);
        UserHasMadeChanges = true;
    }

    /// <summary>
    /// Checks that a multiple-choice topic has enough titled options (two for a single answer,
    /// one for several).
    /// </summary>
    public void MultipleChoiceValidator(McqQuestionAndNotes question)
    {
        question.MultipleChoiceValidation ??= new ValidatableObject<string>
        {
            Validations = { new InvalidOptionsValidator<string> { ValidationMessage = TextHelper.GetText("InvalidOptionsErrMsg") } }
        };
        var rule = (InvalidOptionsValidator<string>)question.MultipleChoiceValidation.Validations[0];
        rule.SingleChoice = question.SingleChoice;
        rule.OptionsList = question.OptionsList;
        question.MultipleChoiceValidation.Validate();
        OnPropertyChanged(nameof(UserHasMadeChangesAndCanPublish));
    }

    [RelayCommand]
    private async Task Publish()
    {
        var agenda = new OneOnOneAgendaInput
        {
            Name = OneOnOneDetailsNode.Name,
            Description = OneOnOneDetailsNode.QuestionSet?.Description,
            TypedQuestions = OneOnOneQuestionAndNotesList.Select(q =>
            {
                var input = new OneOnOneQuestionInput { Pk = q.Pk, Type = q.Type, Title = q.Title, Description = q.Description, State = q.State };
                if (q is RangeQuestionAndNotes range)
                {
                    input.Start = range.Start;
                    input.End = range.End;
                    input.StartText = range.StartText;
                    input.EndText = range.EndText;
                }
                if (q is McqQuestionAndNotes mcq)
                {
                    input.SingleChoice = mcq.SingleChoice;
                    input.Options = mcq.OptionsList.Where(o => !string.IsNullOrWhiteSpace(o.Title)).Select(o => new OptionInput { Title = o.Title }).ToList();
                }
                return input;
            }).ToList(),
        };

        IsBusy = true;
        try
        {
            await _talentApiClient.SendMutationAsync<object>(Queries.PublishOneOnOneAgendaQuery(OneOnOnePk, agenda));
            IsBusy = false;
            await GoBackAndRefresh();
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("ErrorMsg"), ResourceHelper.GetText("AlertOk"));
        }
        finally
        {
            IsBusy = false;
        }
    }
}
