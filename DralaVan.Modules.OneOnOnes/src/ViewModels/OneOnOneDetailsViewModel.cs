using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.OneOnOnes.Constants;
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.OneOnOnes.ViewModels;

/// <summary>
/// One 1-on-1: its info block, agenda with the current user's and the other participant's notes,
/// attachments and linked review; notes are kept per question until saved as a draft or the
/// meeting is finalized. The header's actions edit the agenda, reschedule, delete and e-mail.
/// </summary>
public partial class OneOnOneDetailsViewModel : ViewModelBase
{
    public const string OneOnOnePkKey = "OneOnOnePk";
    public const string CurrentUserKey = "CurrentUser";

    private readonly ITalentApiClient _talentApiClient;
    private readonly IAlertsHelper _alertsHelper;
    public readonly ILogger _logger;
    private readonly Dictionary<int, OneOnOneNotesInput> _changedNotes = new();

    [ObservableProperty] private int _oneOnOnePk;
    [ObservableProperty] private UserProfileType _currentUser;
    [ObservableProperty] private UserProfileType _otherUser;
    [ObservableProperty] private OneOnOneDetailsModel _oneOnOneDetailsNode;
    [ObservableProperty] private bool _isFinishedLoading;
    [ObservableProperty] private bool _userHasMadeChanges;
    [ObservableProperty] private bool _isOneOnOneReadyForFinalize;
    [ObservableProperty] private bool _showLabelCannotFinalizeByCurrentUser;
    [ObservableProperty] private string _oneOnOneDate;
    [ObservableProperty] private string _oneOnOneTime;
    [ObservableProperty] private string _rruleName;
    [ObservableProperty] private string _actionMainIcon;
    [ObservableProperty] private string _actionAdditionalIcon;
    [ObservableProperty] private Snapshot _reviewInfo;
    [ObservableProperty] private bool _hasReviewInfo;
    [ObservableProperty] private bool _hasAttachments;
    [ObservableProperty] private bool _showAttachmentSection;

    public ObservableCollection<QuestionAndNotes> QuestionAndNotes { get; } = new();
    public ObservableCollection<Attachments> OriginalDocumentsList { get; } = new();

    public OneOnOneDetailsViewModel(ITalentApiClient talentApiClient, IAlertsHelper alertsHelper, ILogger logger)
    {
        _talentApiClient = talentApiClient;
        _alertsHelper = alertsHelper;
        _logger = logger;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue(OneOnOnePkKey, out var pk))
            OneOnOnePk = (int)pk;
        if (query.TryGetValue(CurrentUserKey, out var user))
            CurrentUser = (UserProfileType)user;
    }

    public async Task OnNavigatedTo()
    {
        await LoadAsync();
    }

    public async Task LoadAsync()
    {
        IsBusy = true;
        try
        {
            CurrentUser ??= (await _talentApiClient.SendQueryAsync<CurrentUserType>(Queries.CurrentUserQuery())).CurrentUser;
            var details = (await _talentApiClient.SendQueryAsync<OneOnOneDetailsModelQuery>(Queries.GetOneOnOneDetailsQuery(OneOnOnePk))).OneOnOne;
            var currentUserIsFacilitator = details.Facilitator?.Pk == CurrentUser.Pk;
            OtherUser = currentUserIsFacilitator ? details.Participant : details.Facilitator;
            var otherUserNotesShared = currentUserIsFacilitator ? details.TargetNotesShared : details.CreatorNotesShared;

            QuestionAndNotes.Clear();
            foreach (var question in details.QuestionSet?.TypedQuestions?.Edges.Select(e => e.Node) ?? Enumerable.Empty<TypedQuestion>())
            {
                var item = CreateQuestionAndNotes(question);
                item.IsEditable = question.IsEditable && details.CompletedDatetime == null;
                item.OtherUserName = OtherUser?.FullName;
                item.OtherUserNotesShared = otherUserNotesShared;
                var notes = question.Notes?.Edges.Select(e => e.Node).ToList() ?? new List<NotesType>();
                item.CurrentUserNotes = notes.FirstOrDefault(n => n.Creator?.Pk == CurrentUser.Pk);
                item.OtherUserNotes = notes.FirstOrDefault(n => n.Creator?.Pk != CurrentUser.Pk);
                if (item.IsPublished)
                    item.QuestionNumber = QuestionAndNotes.Count(q => q.IsPublished) + 1;
                QuestionAndNotes.Add(item);
            }

            OriginalDocumentsList.Clear();
            foreach (var attachment in details.Attachments?.Edges.Select(e => e.Node) ?? Enumerable.Empty<Attachments>())
                OriginalDocumentsList.Add(attachment);

            ReviewInfo = details.Snapshot;
            HasReviewInfo = details.Snapshot != null;
            HasAttachments = OriginalDocumentsList.Count > 0;
            ShowAttachmentSection = HasAttachments || HasReviewInfo;

            if (DateTimeOffset.TryParse(details.StartTime, out var start))
            {
                OneOnOneDate = start.LocalDateTime.ToString("dddd, MMMM d, yyyy");
                OneOnOneTime = DateTimeOffset.TryParse(details.EndTime, out var end)
                    ? $"{start.LocalDateTime:h:mm tt} - {end.LocalDateTime:h:mm tt}"
                    : start.LocalDateTime.ToString("h:mm tt");
            }
            RruleName = details.Rrule?.GetRruleString();

            var isOpen = details.CompletedDatetime == null;
            IsOneOnOneReadyForFinalize = isOpen && details.CanBeFinalized;
            ShowLabelCannotFinalizeByCurrentUser = isOpen && !details.CanBeFinalized;
            ActionMainIcon = isOpen && details.QuestionSet?.CanChange == true ? "edit" : null;
            ActionAdditionalIcon = "more";
            OneOnOneDetailsNode = details;
            _changedNotes.Clear();
            UserHasMadeChanges = false;
            IsFinishedLoading = true;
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

    /// <summary>
    /// The agenda item of a typed question: its kind (multiple choice with its options, range with
    /// its ends, or text), pk, type, title, description and state.
    /// </summary>
    public static QuestionAndNotes CreateQuestionAndNotes(TypedQuestion question)
    {
        QuestionAndNotes item = question switch
        {
            McqTypedQuestion mcq => new McqQuestionAndNotes
            {
                SingleChoice = mcq.SingleChoice,
                OptionsList = new ObservableCollection<Option>(mcq.Options?.Edges.Select(e => e.Node) ?? Enumerable.Empty<Option>()),
            },
            RangeTypedQuestion range => new RangeQuestionAndNotes
            {
                Start = range.Start, End = range.End, StartText = range.StartText, EndText = range.EndText,
            },
            _ => new QuestionAndNotes(),
        };
        item.Pk = question.Pk;
        item.Type = question.Type;
        item.Title = question.Title;
        item.Description = question.Description;
        item.State = question.State;
        return item;
    }

    /// <summary>
    /// Keeps the latest answer of a question until it is saved. A multiple-choice answer also
    /// becomes the question's current notes, since the next tap reads them.
    /// </summary>
    public void HandleNotesChange(OneOnOneNotesInput notes, bool isEmpty = false, bool singleChoice = false)
    {
        _changedNotes[notes.QuestionId] = notes;
        UserHasMadeChanges = true;

        if (notes.Choices != null && QuestionAndNotes.FirstOrDefault(q => q.Pk == notes.QuestionId) is McqQuestionAndNotes mcq)
        {
            mcq.CurrentUserNotes = new McqNotesType
            {
                Pk = mcq.CurrentUserNotes?.Pk ?? 0,
                Creator = CurrentUser,
                Choices = new Connection<Options>
                {
                    Edges = notes.Choices
                        .Select(c => new ConnectionNode<Options> { Node = new Options { Option = mcq.OptionsList.First(o => o.Pk == c.Option) } })
                        .ToList(),
                },
            };
        }
    }

    [RelayCommand]
    private void NotesChanged(OneOnOneNotesInput notes)
    {
        HandleNotesChange(notes);
    }

    [RelayCommand]
    private async Task SaveAsDraft()
    {
        if (await SaveNotes())
            await LoadAsync();
    }

    private async Task<bool> SaveNotes()
    {
        IsBusy = true;
        try
        {
            await _talentApiClient.SendMutationAsync<object>(Queries.SaveOneOnOneNotes(OneOnOnePk, _changedNotes.Values.ToList()));
            _changedNotes.Clear();
            UserHasMadeChanges = false;
            return true;
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("ErrorMsg"), ResourceHelper.GetText("AlertOk"));
            return false;
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private async Task ShowFinalizeModal()
    {
        var finalize = await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("FinalizeOneOnOne"), TextHelper.GetText("FinalizeMsg"),
            TextHelper.GetText("Finalize"), TextHelper.GetText("Cancel"));
        if (!finalize || (UserHasMadeChanges && !await SaveNotes()))
            return;

        IsBusy = true;
        try
        {
            await _talentApiClient.SendMutationAsync<object>(Queries.FinalizeOneOnOne(OneOnOnePk));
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

    /// <summary>The header's main action: edit the agenda.</summary>
    [RelayCommand]
    private async Task ActionMain()
    {
        await Shell.Current.GoToAsync("EditAgendaView", new Dictionary<string, object>
        {
            { OneOnOnePkKey, OneOnOnePk },
            { CurrentUserKey, CurrentUser },
        });
    }

    /// <summary>The header's other actions: reschedule, delete, send the notification e-mail.</summary>
    [RelayCommand]
    private async Task ActionAdditional()
    {
        var reschedule = TextHelper.GetText("Reschedule");
        var delete = TextHelper.GetText("Delete");
        var sendEmail = TextHelper.GetText("SendNotificationEmail");
        var choice = await _alertsHelper.DisplayActionSheetAsync(OneOnOneDetailsNode?.Name, TextHelper.GetText("Cancel"), new[] { reschedule, delete, sendEmail });

        var parameters = new Dictionary<string, object> { { OneOnOnePkKey, OneOnOnePk }, { CurrentUserKey, CurrentUser } };
        if (choice == reschedule)
        {
            await Shell.Current.GoToAsync("RescheduleView", parameters);
        }
        else if (choice == delete && OneOnOneDetailsNode?.Rrule != null)
        {
            await Shell.Current.GoToAsync("DeleteRecurringView", parameters);
        }
        else if (choice == delete)
        {
            if (await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Delete1on1"), TextHelper.GetText("DeleteMsg"), TextHelper.GetText("Delete"), TextHelper.GetText("Cancel")))
                await SendAndGoBack(Queries.DeleteOneOnOneQuery(OneOnOnePk, true));
        }
        else if (choice == sendEmail)
        {
            try
            {
                var result = await _talentApiClient.SendMutationAsync<OneOnOneSendNotificationOutput>(Queries.SendNotificationEmail(OneOnOnePk));
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("SendNotificationEmail"),
                    TextHelper.GetText(result?.SendNotificationEmail?.Ok == true ? "NotificationEmailSent" : "ErrorMsg"), ResourceHelper.GetText("AlertOk"));
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("ErrorMsg"), ResourceHelper.GetText("AlertOk"));
            }
        }
    }

    private async Task SendAndGoBack(GraphQL.GraphQLRequest request)
    {
        try
        {
            await _talentApiClient.SendMutationAsync<object>(request);
            await GoBackAndRefresh();
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("ErrorMsg"), ResourceHelper.GetText("AlertOk"));
        }
    }

    [RelayCommand]
    private async Task GotoReview(object _)
    {
        await Shell.Current.GoToAsync("ReviewDetailsView", new Dictionary<string, object>
        {
            { Reviews.ViewModels.ReviewDetailsViewModel.ReviewPkKey, ReviewInfo.Pk },
        });
    }

    [RelayCommand]
    private async Task OpenAttachement(Attachments attachment)
    {
        await Launcher.Default.OpenAsync(new Uri(attachment.DownloadUrl ?? attachment.Url));
    }
}
