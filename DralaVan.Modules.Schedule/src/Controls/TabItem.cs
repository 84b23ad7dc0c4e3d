using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.Schedule.Controls;

/// <summary>
/// One tab of TabView: its id, title, selection state and optional count banner.
/// </summary>
public partial class TabItem : ObservableObject
{
    [ObservableProperty]
    private int _tabId;

    [ObservableProperty]
    private string _title;

    [ObservableProperty]
    private bool _isSelected;

    [ObservableProperty]
    private TabBanner _banner;
}

/// <summary>
/// The small coloured count shown beside a tab title.
/// </summary>
public class TabBanner
{
    public string Text { get; set; }
    public Color BackgroundColor { get; set; }
}
