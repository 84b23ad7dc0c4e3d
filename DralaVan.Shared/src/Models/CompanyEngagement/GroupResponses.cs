using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Models.CompanyEngagement;

// An engage group (a feed other than the company feed) as the feeds/filter calls answer it (DralaVan.Modules.CompanyEngagement).
public partial class GetAllGroupsResponse : ObservableObject
{
    public Guid FeedId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Rules { get; set; }
    public bool IsOptional { get; set; }
    public bool AdminApprovalRequired { get; set; }
    public string FileName { get; set; }
    public string FileStatus { get; set; }
    public Guid? ImageFileStoreId { get; set; }
    public string FileType { get; set; }
    public string PhotoUrl { get; set; }
    public string ArchivedDate { get; set; }
    public Permissions permissions { get; set; }
    public bool IsOwner { get; set; }
    public int MembersCount { get; set; }

    /// <summary>The name column takes the row when the owner tag is hidden.</summary>
    public GridLength GroupTitleWidth => IsOwner ? new GridLength(65, GridUnitType.Star) : new GridLength(85, GridUnitType.Star);
    public GridLength GroupOwnerTagWidth => IsOwner ? new GridLength(20, GridUnitType.Star) : new GridLength(0);

    [ObservableProperty]
    private bool _isFavorite;

    [ObservableProperty]
    private string _formattedLastActivateDate;

    [ObservableProperty]
    private bool _isGroupPictureAvailable;
}

public class PagedGroupsResponse
{
    public List<GetAllGroupsResponse> PagedResults { get; set; }
    public int TotalCount { get; set; }
}

/// <summary>One titled section of the groups list (GroupHeaderCell shrinks a section whose title is hidden).</summary>
public class CategorizedGroups : List<GetAllGroupsResponse>
{
    public string GroupDisplayName { get; set; }
    public bool IsGroupDisplayNameVisible { get; set; }
}
