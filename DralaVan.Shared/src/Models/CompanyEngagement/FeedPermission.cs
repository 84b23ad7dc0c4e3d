/*
 * Holds one permission entry for a feed. All three properties notify through SetProperty, so bound
 * views refresh when IsAllowed is toggled.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.CompanyEngagement;

public class FeedPermission : ObservableObject
{
    private int _permissionId;
    private bool _isAllowed;
    [JsonIgnore]
    private string? _name;

    public int PermissionId
    {
        get => _permissionId;
        set => SetProperty(ref _permissionId, value);
    }

    public bool IsAllowed
    {
        get => _isAllowed;
        set => SetProperty(ref _isAllowed, value);
    }

    public string? Name
    {
        get => _name;
        set => SetProperty(ref _name, value);
    }
}
