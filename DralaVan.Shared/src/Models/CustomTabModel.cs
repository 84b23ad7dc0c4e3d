/*
 * Holds one tab's title and selected state, and raises change notifications when either changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Models;

public partial class CustomTabModel : ObservableObject
{
    [ObservableProperty]
    string _title;

    [ObservableProperty]
    bool _isSelected;
}
