using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Views.Controls;

// One post of a feed list (PinnedNews, GroupFeed): PostObject is the FeedPost it shows.
public partial class FeedPostControl : ContentView
{
    public static readonly BindableProperty PostObjectProperty =
        BindableProperty.Create(nameof(PostObject), typeof(FeedPost), typeof(FeedPostControl));

    public FeedPost PostObject
    {
        get => (FeedPost)GetValue(PostObjectProperty);
        set => SetValue(PostObjectProperty, value);
    }

    public FeedPostControl()
    {
        InitializeComponent();
    }
}
