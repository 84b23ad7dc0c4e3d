using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Models.CompanyEngagement;

// An engage group (a feed other than the company feed) as the feeds/filter calls answer it (010).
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
