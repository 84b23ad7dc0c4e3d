/*
 * View model for the skills summary page. On navigation it loads the current user's skills and
 * workflow link from the skills API. LoadData sets the title, the workflow flags and the instance
 * id, then InitializeSkills stores the live list and a separate copy. The edit command passes both
 * lists to EditSkills, and ViewPendingCommand opens PendingChanges with the workflow instance id.
 * Errors are logged, not rethrown.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Skills.Helpers;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Employee;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.Skills.Services;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Skills.ViewModels;

[QueryProperty(nameof(IsSkillsSaveSuccess), "isSkillsSaveSuccess")]
public partial class SkillsViewModel : ViewModelBase
{
    private readonly IAuthenticatedApimClient _apimClient;

    private readonly IAppUtil _appUtil;

    private readonly ILogger _logger;

    private readonly ISkill _skillService;

    private readonly IToast _toastHelper;

    public AsyncRelayCommand<string> ViewPendingCommand { get; set; }

    [ObservableProperty]
    private List<PersonSkills> _personSkills;

    [ObservableProperty]
    private List<PersonSkills> _personSkillsExisting;

    [ObservableProperty]
    private string _employeeName;

    /// <summary>
    /// LoadData always sets this as the opposite of IsWorkflowDisabled.
    /// </summary>
    [ObservableProperty]
    public bool _isWorkflowEnabled;

    [ObservableProperty]
    public bool _isWorkflowDisabled;

    /// <summary>
    /// Filled from the isSkillsSaveSuccess navigation query; when true, LoadData shows a success
    /// toast.
    /// </summary>
    [ObservableProperty]
    private bool _isSkillsSaveSuccess;

    [ObservableProperty]
    private Guid _skillsWorkflowInstanceUid;

    public SkillsViewModel(
        IAppUtil appUtil,
        IAuthenticatedApimClient apimClient,
        ILogger logger,
        IToast toastHelper
        )
    {
        _appUtil = appUtil;
        _apimClient = apimClient;
        _logger = logger;
        // The ISkill client is created once here and reused by every later call.
        _skillService = _apimClient.CreateService<ISkill>();
        _toastHelper = toastHelper;

        ViewPendingCommand = new AsyncRelayCommand<string>(async (page) => await Pending(page));
    }

    public async Task OnNavigatedTo()
    {
        await LoadData();
    }

    private async Task LoadData()
    {

        try
        {
            if (IsSkillsSaveSuccess)
            {
                _toastHelper.ShowToast(TextHelper.GetText("AlertSuccess"), true, true, false);
            }

            // SkillsTitle is a format string, and the user's first name fills its placeholder.
            EmployeeName = string.Format(TextHelper.GetText("SkillsTitle"), _appUtil.UserInfo.FirstName);

            var response =
            await ServiceHelper<GetPersonSkillsAndProcessFlowResponse>.ReadResponse(
                await _skillService.GetCurrentSkills(_appUtil.SelectedClient.CompanyId.ToString(), _appUtil.PersonId)
                );

            // A null response or an empty tracking location means there is no workflow.
            if (string.IsNullOrEmpty(response?.TrackingCenterLocation))
            {
                IsWorkflowEnabled = false;
                IsWorkflowDisabled = true;
            } else
            {
                IsWorkflowEnabled = true;
                IsWorkflowDisabled = false;

                // Takes the text between the first and second '='. For example, 'loc=X' gives X. A
                // missing or unparsable part leaves Guid.Empty.
                string[] getGuid = response.TrackingCenterLocation.Split('=');
                if (getGuid.Length > 1 && Guid.TryParse(getGuid[1], out Guid guidValue))
                {
                    SkillsWorkflowInstanceUid = guidValue;

                }
                else
                {
                    SkillsWorkflowInstanceUid = Guid.Empty;
                }

            }

            // A null response passes null, which InitializeSkills treats like an empty list.
            await InitializeSkills(response?.Skills);
        }
        catch (AppNetworkError exception)
        {
            _logger.ReportException(exception);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    private async Task InitializeSkills(List<PersonSkills> skills)
    {
        // Both lists are set to empty rather than left null.
        if (skills == null || skills.Count == 0)
        {
            PersonSkills = new List<PersonSkills>();
            PersonSkillsExisting = new List<PersonSkills>();
            return;
        }

        PersonSkills = skills;
        // The copy holds new objects with only Id, Name, PersonId and SequenceNumber. Later
        // changes to the original items don't reach it, and other properties are not copied.
        PersonSkillsExisting = PersonSkills.Select(item => new PersonSkills
        {
            Id = item.Id,
            Name = item.Name,
            PersonId = item.PersonId,
            SequenceNumber = item.SequenceNumber,
        }).ToList();
    }

    /// <summary>
    /// EditSkills receives the same list objects, both the live list and the copy.
    /// </summary>
    [RelayCommand]
    private async void EditSkillsTapped()
    {
        try
        {
            var queryAttributes = new Dictionary<string, object>
            {
                { "personSkills", PersonSkills },
                { "personSkillsExisting", PersonSkillsExisting }
            };
            await Microsoft.Maui.Controls.Shell.Current.GoToAsync("EditSkills", queryAttributes);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    private async Task
     Pending(string page)
    {
        try
        {
            // Only the "Skills" argument navigates; null or any other value does nothing.
            if (page == null)
            {
                return;
            }

            var queryAttributes = new Dictionary<string, object>();


            if (page == "Skills")
            {
                // Guid.Empty is sent when LoadData parsed no workflow id.
                queryAttributes.Add("Skills", SkillsWorkflowInstanceUid);
                queryAttributes.Add("IsLegacyWorkflow", false);

                await Microsoft.Maui.Controls.Shell.Current.GoToAsync("PendingChanges", queryAttributes);
            }

        }
        catch (Exception ex)
        {
            // Unlike the other handlers, this one logs only the message, not the whole exception.
            _logger.ReportError(ex.Message);
        }
    }
}
