using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>
/// The Engage feed's filters: the post types (GetPostTypes) to show; Apply hands the chosen ids
/// back to the feed as "PostTypeFilter" (comma separated, empty for all).
/// </summary>
public partial class FiltersViewModel : ViewModelBase
{
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;

    [ObservableProperty] ObservableCollection<PostTypeFilter> _types = new();
    [ObservableProperty] bool _hasPostTypes;
    [ObservableProperty] bool _showOptionByType;
    [ObservableProperty] bool _showOptionByCreator;
    [ObservableProperty] bool _anyFilterSelected;
    string _applied = "";

    public FiltersViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue("PostTypeFilter", out var applied))
            _applied = applied as string ?? "";
    }

    public async Task Load()
    {
        try
        {
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                .GetPostTypes(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.CompanyId);
            if (!response.IsSuccessStatusCode)
                return;
            var types = await ServiceHelper<List<PostTypeFilter>>.ReadResponse(response) ?? new List<PostTypeFilter>();
            var applied = _applied.Split(',', StringSplitOptions.RemoveEmptyEntries);
            foreach (var type in types)
                type.IsSelected = applied.Contains(type.Id.ToString());
            Types = new ObservableCollection<PostTypeFilter>(types);
            HasPostTypes = ShowOptionByType = Types.Count > 0;
            AnyFilterSelected = Types.Any(t => t.IsSelected);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    void CheckBoxTapped(PostTypeFilter type)
    {
        if (type == null)
            return;
        type.IsSelected = !type.IsSelected;
        AnyFilterSelected = Types.Any(t => t.IsSelected);
    }

    [RelayCommand]
    void Reset()
    {
        foreach (var type in Types)
            type.IsSelected = false;
        AnyFilterSelected = false;
    }

    [RelayCommand]
    async Task ApplyFilters()
    {
        var selected = string.Join(",", Types.Where(t => t.IsSelected).Select(t => t.Id));
        await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "PostTypeFilter", selected } });
    }
}
