using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Recognition.Helpers;
using DralaVan.Modules.Recognition.Services;
using DralaVan.Modules.Recognition.Views;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Recognition.ViewModels;

/// <summary>
/// Give a recognition: the people and teams picked on EmployeeSearchView, one badge (REST
/// GetBadges), a message and who is notified; sent with the GraphQL createRecognition mutation.
/// </summary>
public partial class GiveRecognitionViewModel : ViewModelBase
{
    readonly IRecognitionHcmClient _recognitionHcmClient;
    readonly ITalentApiClient _talentApiClient;
    readonly IAppUtil _appUtil;
    readonly IToast _toast;
    readonly ILogger _logger;

    [ObservableProperty] private ObservableCollection<GenericProfile> _selectedUsersAndTeams = new();
    [ObservableProperty] private bool _hasEmployeeSelected;
    [ObservableProperty] private ObservableCollection<Badge> _badges;
    [ObservableProperty] private string _comment;
    [ObservableProperty] private string _commentCharactersUsed = "0";
    [ObservableProperty] private bool _doNotifyManager = true;
    [ObservableProperty] private bool _doNotifyTeam;
    [ObservableProperty] private bool _doNotifyQuiet;
    [ObservableProperty] private bool _isValidRecord;

    public GiveRecognitionViewModel(IRecognitionHcmClient recognitionHcmClient, ITalentApiClient talentApiClient,
        IAppUtil appUtil, IToast toast, ILogger logger)
    {
        _recognitionHcmClient = recognitionHcmClient;
        _talentApiClient = talentApiClient;
        _appUtil = appUtil;
        _toast = toast;
        _logger = logger;
    }

    /// <summary>Takes the person or team picked on EmployeeSearchView.</summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query == null)
            return;
        if (query.TryGetValue("SelectedUser", out var user) && user is GenericProfile profile)
            SelectedUsersAndTeams.Add(profile);
        if (query.TryGetValue("SelectedTeam", out var team) && team is GenericProfile zallariaTeam)
            SelectedUsersAndTeams.Add(zallariaTeam);
        Validate();
    }

    public async Task OnNavigatedTo()
    {
        if (Badges != null)
            return;
        try
        {
            var result = await _recognitionHcmClient.CreateService<IRecognition>().GetBadges();
            _appUtil.RecognitionBadges = result;
            Badges = new ObservableCollection<Badge>(result?.Results ?? new List<Badge>());
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            Badges = new ObservableCollection<Badge>();
        }
    }

    [RelayCommand]
    private async Task SearchEmployees()
    {
        await Shell.Current.GoToAsync(nameof(EmployeeSearchView), new Dictionary<string, object>
        {
            { "SelectedUsers", SelectedUsersAndTeams.OfType<Profile>().Select(p => p.Pk).ToList() },
            { "SelectedZallariaTeams", SelectedUsersAndTeams.OfType<ZallariaTeam>().Select(t => t.TeamId).ToList() }
        });
    }

    [RelayCommand]
    private void Remove(GenericProfile profile)
    {
        SelectedUsersAndTeams.Remove(profile);
        Validate();
    }

    [RelayCommand]
    private void BadgeSelected(Badge badge)
    {
        foreach (var item in Badges ?? Enumerable.Empty<Badge>())
            item.IsSelected = item == badge;
        Validate();
    }

    [RelayCommand]
    private void EditorTextChanged()
    {
        CommentCharactersUsed = (Comment?.Length ?? 0).ToString();
        Validate();
    }

    partial void OnCommentChanged(string value) => EditorTextChanged();

    /// <summary>A recognition needs a recipient, a badge and a message.</summary>
    void Validate()
    {
        HasEmployeeSelected = SelectedUsersAndTeams.Count > 0;
        IsValidRecord = HasEmployeeSelected
            && Badges?.Any(b => b.IsSelected) == true
            && !string.IsNullOrWhiteSpace(Comment);
    }

    [RelayCommand]
    private async Task GiveRecognition()
    {
        Validate();
        if (!IsValidRecord)
            return;
        try
        {
            IsBusy = true;
            var badge = Badges.First(b => b.IsSelected);
            await _talentApiClient.SendMutationAsync<Queries.CreateRecognitionResult>(Queries.CreateRecognitionMutation(
                badge.Id, Comment.Trim(),
                SelectedUsersAndTeams.OfType<Profile>().Select(p => p.Pk).ToList(),
                SelectedUsersAndTeams.OfType<ZallariaTeam>().Select(t => t.TeamId).ToList(),
                DoNotifyQuiet, DoNotifyTeam, DoNotifyManager));
            _appUtil.IsRecognizeCreated = true;
            _toast.ShowToast(TextHelper.GetText("RecognitionPosted"), true);
            await GoBackAndRefresh();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            _toast.ShowToast(TextHelper.GetText("RecognitionNotPosted"), false);
        }
        finally
        {
            IsBusy = false;
        }
    }
}
