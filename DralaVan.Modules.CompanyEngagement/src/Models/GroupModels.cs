using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.CompanyEngagement.Models;

// A group's members (GetSingleGroupMembers) and the people who can be added to a group
// (GetGroupMembers), as AddGroupRequestHelper and the member screens read them.

/// <summary>A page of results as the feeds service answers its list calls.</summary>
public class PagedResponse<T>
{
    public List<T> PagedResults { get; set; }
    public int TotalCount { get; set; }
}

/// <summary>A member of an existing group.</summary>
public class User
{
    public string userId { get; set; }
    public string fullName { get; set; }
    public string jobTitle { get; set; }
    public string photoUrl { get; set; }
    public bool isOwner { get; set; }
}

/// <summary>A person who can be picked as a member of a group.</summary>
public partial class MemberDetails : ObservableObject
{
    public Guid UserId { get; set; }
    public string FullName { get; set; }
    public string JobTitle { get; set; }
    public string PhotoUrl { get; set; }
    public bool IsDirectReport { get; set; }

    public string NameInitials => ChatHelper.GetNameInitials(FullName);

    [ObservableProperty]
    private bool _isSelected;
}

/// <summary>A post type offered by the feed filters (GetPostTypes).</summary>
public partial class PostTypeFilter : ObservableObject
{
    public int Id { get; set; }
    public string Name { get; set; }

    [ObservableProperty]
    private bool _isSelected;
}

/// <summary>An upcoming birthday or work anniversary (GetUpcomingCelebrations): who, and the date shown.</summary>
public class UpcomingCelebrationItem
{
    public DralaVan.Shared.Models.Celebrations.Celebration Employee { get; set; }
    public DralaVan.Shared.Models.Celebrations.Celebration EventDate { get; set; }
    public bool IsAnniversary { get; set; }
    public Guid PostId { get; set; }
}

/// <summary>The celebrations of one month, under its title.</summary>
public class CelebrationGroup : List<UpcomingCelebrationItem>
{
    public CelebrationGroup(string title, IEnumerable<UpcomingCelebrationItem> items) : base(items) => Title = title;
    public string Title { get; }
}
