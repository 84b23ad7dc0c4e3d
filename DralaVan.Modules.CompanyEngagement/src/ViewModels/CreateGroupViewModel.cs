using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Helpers;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Modules.CompanyEngagement.Views;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>
/// A new group's name, description, rules, membership and permissions, then on to picking its
/// members; or ("IsEditing") an existing group's details saved with EditGroup.
/// CreateGroup creates this view model itself, so it gets its services from the app's provider.
/// </summary>
public partial class CreateGroupViewModel : ViewModelBase
{
    public const int MaxNameLength = 50;
    public const int MaxTextLength = 500;

    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;
    readonly IAlertsHelper _alertsHelper;

    [ObservableProperty] GetAllGroupsResponse _currentGroup = new() { IsOptional = true };
    [ObservableProperty] bool _isEditing;
    [ObservableProperty] bool _isEnabledSaveGroup;
    [ObservableProperty] string _saveGroupText;
    [ObservableProperty] string _groupPictureName;
    [ObservableProperty] bool _isErrorVisible;
    [ObservableProperty] string _errorCheckText;
    [ObservableProperty] string _textCounter;
    [ObservableProperty] string _textCounterDescription;
    [ObservableProperty] string _textCounterRules;
    [ObservableProperty] ObservableCollection<FeedPermission> _permissionList;

    public CreateGroupViewModel()
    {
        _authenticatedApimClient = ResolveServiceHelper.GetService<IAuthenticatedApimClient>();
        _appUtil = ResolveServiceHelper.GetService<IAppUtil>();
        _logger = ResolveServiceHelper.GetService<ILogger>();
        _alertsHelper = ResolveServiceHelper.GetService<IAlertsHelper>();
        SetTexts();
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue("CurrentGroup", out var group) && group is GetAllGroupsResponse g)
            CurrentGroup = g;
        IsEditing = query.TryGetValue("IsEditing", out var editing) && editing is true;
        SetTexts();
    }

    void SetTexts()
    {
        Title = TextHelper.GetText(IsEditing ? "EditGroup" : "CreateGroup");
        SaveGroupText = TextHelper.GetText(IsEditing ? "Save" : "Next");
        GroupPictureName = TextHelper.GetText(CurrentGroup.IsGroupPictureAvailable ? "ChangeGroupPicture" : "AddGroupPicture");
        // Ids 1, 2 and 4 are canCreatePost, canCommentPost and canReactPost (as AddGroupRequestHelper sends them).
        PermissionList = new ObservableCollection<FeedPermission>
        {
            new() { PermissionId = 1, Name = TextHelper.GetText("CanCreatePosts"), IsAllowed = CurrentGroup.permissions?.canCreatePost ?? true },
            new() { PermissionId = 2, Name = TextHelper.GetText("CanCommentOnPosts"), IsAllowed = CurrentGroup.permissions?.canCommentPost ?? true },
            new() { PermissionId = 4, Name = TextHelper.GetText("CanReactWithEmojis"), IsAllowed = CurrentGroup.permissions?.canReactPost ?? true },
        };
        GroupNameTextChanged();
        DescriptionTextChanged();
        RulesTextChanged();
    }

    [RelayCommand]
    void GroupNameTextChanged()
    {
        var length = CurrentGroup.Name?.Length ?? 0;
        TextCounter = $"{length}/{MaxNameLength}";
        IsEnabledSaveGroup = !string.IsNullOrWhiteSpace(CurrentGroup.Name) && length <= MaxNameLength;
        if (IsEnabledSaveGroup)
            IsErrorVisible = false;
    }

    /// <summary>Leaving the name empty (or too long) shows why the group can't be saved.</summary>
    [RelayCommand]
    void GroupNameUnFocused()
    {
        if (string.IsNullOrWhiteSpace(CurrentGroup.Name))
            ErrorCheckText = TextHelper.GetText("GroupNameRequired");
        else if (CurrentGroup.Name.Length > MaxNameLength)
            ErrorCheckText = TextHelper.GetText("GroupNameTooLong");
        IsErrorVisible = !IsEnabledSaveGroup;
    }

    [RelayCommand]
    void DescriptionTextChanged() => TextCounterDescription = $"{CurrentGroup.Description?.Length ?? 0}/{MaxTextLength}";

    [RelayCommand]
    void RulesTextChanged() => TextCounterRules = $"{CurrentGroup.Rules?.Length ?? 0}/{MaxTextLength}";

    [RelayCommand]
    void MembershipRadioBtn()
    {
        CurrentGroup.IsOptional = !CurrentGroup.IsOptional;
    }

    [RelayCommand]
    void PermissionSwitch(FeedPermission permission)
    {
        if (permission == null)
            return;
        CurrentGroup.permissions ??= new DralaVan.Shared.Models.CompanyEngagement.Permissions { canCreatePost = true, canCommentPost = true, canReactPost = true };
        switch (permission.PermissionId)
        {
            case 1: CurrentGroup.permissions.canCreatePost = permission.IsAllowed; break;
            case 2: CurrentGroup.permissions.canCommentPost = permission.IsAllowed; break;
            case 4: CurrentGroup.permissions.canReactPost = permission.IsAllowed; break;
        }
    }

    [RelayCommand]
    async Task AddGroupPicture()
    {
        try
        {
            var photo = await MediaPicker.Default.PickPhotoAsync();
            if (photo == null)
                return;
            var uploaded = await ResolveServiceHelper.GetService<IImageOrAttachmentHelper>().PostImageOrAttachment(_appUtil.SelectedClient.ClientId, photo.FullPath);
            if (uploaded == null)
                return;
            CurrentGroup.ImageFileStoreId = uploaded.FileId;
            CurrentGroup.FileName = uploaded.FileName;
            CurrentGroup.FileType = uploaded.FileType;
            CurrentGroup.PhotoUrl = uploaded.DownloadUrl;
            CurrentGroup.IsGroupPictureAvailable = true;
            GroupPictureName = TextHelper.GetText("ChangeGroupPicture");
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    /// <summary>A new group goes on to its members; an edited one is saved here.</summary>
    [RelayCommand]
    async Task EditAndSave()
    {
        if (!IsEnabledSaveGroup)
            return;
        if (!IsEditing)
        {
            await Shell.Current.GoToAsync(nameof(AddGroupMembers), new Dictionary<string, object> { { "CurrentGroup", CurrentGroup }, { "IsEditing", false } });
            return;
        }
        try
        {
            var request = new UpdateFeedRequest
            {
                Name = CurrentGroup.Name,
                Description = HtmlSanitizerHelper.SanitizeHtml(CurrentGroup.Description) ?? "",
                Rules = HtmlSanitizerHelper.SanitizeHtml(CurrentGroup.Rules) ?? ""
            };
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                .EditGroup(request, _appUtil.SelectedClient.ClientId, CurrentGroup.FeedId);
            if (response.IsSuccessStatusCode)
            {
                await GoBackAndRefresh();
                return;
            }
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
