using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Skills.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Employee;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Skills.ViewModels;

/// <summary>
/// The related skills the person doesn't hold yet; the ones picked go back to EditSkills as
/// "addedSkills".
/// </summary>
public partial class AddSkillsViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly ISkill _skillService;
    private List<PersonSkills> _held = new();
    private List<PersonSkills> _related = new();

    [ObservableProperty] private List<PersonSkills> _relatedSkills = new();
    [ObservableProperty] private string _searchText;
    [ObservableProperty] private bool _isAddEnabled;

    public AddSkillsViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient, ILogger logger)
    {
        _appUtil = appUtil;
        _logger = logger;
        _skillService = apimClient.CreateService<ISkill>();
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue("personSkills", out var held) && held is List<PersonSkills> list)
            _held = list;
    }

    public async Task LoadRelatedSkills()
    {
        try
        {
            var response = await ServiceHelper<GetRelatedSkillsResponse>.ReadResponse(
                await _skillService.GetRelatedSkills(_appUtil.SelectedClient.CompanyId.ToString(), _appUtil.PersonId));
            _related = (response?.ActiveSkills ?? new List<PersonSkills>()).Where(r => _held.All(h => h.Id != r.Id)).ToList();
            Refresh();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    private void Refresh()
    {
        RelatedSkills = string.IsNullOrEmpty(SearchText)
            ? _related.ToList()
            : _related.Where(s => s.Name?.Contains(SearchText, StringComparison.OrdinalIgnoreCase) == true).ToList();
        IsAddEnabled = _related.Any(s => s.IsSelected);
    }

    [RelayCommand]
    private void SearchTextChanged(string text)
    {
        SearchText = text;
        Refresh();
    }

    [RelayCommand]
    private void CheckBoxTapped(PersonSkills skill)
    {
        if (skill == null)
            return;
        skill.IsSelected = !skill.IsSelected;
        Refresh();
    }

    [RelayCommand]
    private async Task AddTapped()
    {
        var added = _related.Where(s => s.IsSelected).ToList();
        added.ForEach(s => s.IsSelected = false);
        await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "addedSkills", added }, { DoNotRefreshOnBackNavigationKey, true } });
    }
}
