using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Skills.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Employee;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Newtonsoft.Json;

namespace DralaVan.Modules.Skills.ViewModels;

/// <summary>
/// The person's skills to edit: searched, selected, deleted, added (AddSkills) and saved in one
/// POST; saving returns to Skills with "isSkillsSaveSuccess".
/// </summary>
public partial class EditSkillsViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly ISkill _skillService;
    private List<PersonSkills> _skills = new();
    private List<PersonSkills> _existing = new();
    private bool _received;

    [ObservableProperty] private List<PersonSkills> _personSkills = new();
    [ObservableProperty] private string _searchText;
    [ObservableProperty] private bool _isSaveEnabled;
    [ObservableProperty] private int _selectedSkillsCount;
    /// <summary>"True" all selected, "False" some, "Empty" none (the page's checkbox images).</summary>
    [ObservableProperty] private string _isSelectAll = "Empty";

    public EditSkillsViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient, ILogger logger)
    {
        _appUtil = appUtil;
        _logger = logger;
        _skillService = apimClient.CreateService<ISkill>();
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        // Shell hands the first query on again when AddSkills returns: the lists are taken once.
        if (!_received && query.TryGetValue("personSkills", out var skills) && skills is List<PersonSkills> list)
        {
            _received = true;
            _skills = list.ToList();
            if (query.TryGetValue("personSkillsExisting", out var existing) && existing is List<PersonSkills> existingList)
                _existing = existingList;
        }
        if (query.TryGetValue("addedSkills", out var added) && added is List<PersonSkills> addedList)
            _skills.AddRange(addedList.Where(a => _skills.All(s => s.Id != a.Id)));
        Refresh();
    }

    private void Refresh()
    {
        PersonSkills = string.IsNullOrEmpty(SearchText)
            ? _skills.ToList()
            : _skills.Where(s => s.Name?.Contains(SearchText, StringComparison.OrdinalIgnoreCase) == true).ToList();
        SelectedSkillsCount = _skills.Count(s => s.IsSelected);
        IsSelectAll = SelectedSkillsCount == 0 ? "Empty" : SelectedSkillsCount == _skills.Count ? "True" : "False";
        IsSaveEnabled = !_skills.Select(s => s.Id).OrderBy(i => i).SequenceEqual(_existing.Select(s => s.Id).OrderBy(i => i));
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
    private void SelectAllTapped(object _)
    {
        var select = IsSelectAll != "True";
        foreach (var skill in _skills)
            skill.IsSelected = select;
        Refresh();
    }

    [RelayCommand]
    private void DeleteSkillsTapped(object _)
    {
        _skills.RemoveAll(s => s.IsSelected);
        Refresh();
    }

    [RelayCommand]
    private async Task AddSkillsTapped(object _)
    {
        await Shell.Current.GoToAsync("AddSkills", new Dictionary<string, object> { { "personSkills", _skills } });
    }

    [RelayCommand]
    private async Task SaveSkillsTapped()
    {
        if (!IsSaveEnabled)
            return;
        try
        {
            var body = _skills.Select((s, i) => new UpdatedSkill { SequenceNumber = i + 1, PersonId = _appUtil.PersonId, Id = s.Id, Name = s.Name }).ToList();
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            var response = await _skillService.UpdateSkills(_appUtil.SelectedClient.CompanyId.ToString(), _appUtil.PersonId, content);
            var result = await ServiceHelper<UpdateSkillsResponse>.ReadResponse(response);
            if (response.IsSuccessStatusCode && string.IsNullOrEmpty(result?.ErrorMessage))
                await GoBackAndRefresh(new Dictionary<string, object> { { "isSkillsSaveSuccess", true } });
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
