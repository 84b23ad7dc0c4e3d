/*
 * Pairs a count with a list of FeedPost items. The toolkit generates notifying Counts and Posts
 * properties from these fields.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Models.CompanyEngagement;

public partial class FeedPosts : ObservableObject
{
    [ObservableProperty]
    private int _counts;

    [ObservableProperty]
    public List<FeedPost> _posts;
}
