using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.LearningManagementSystem.Helpers;
using DralaVan.Modules.LearningManagementSystem.Services;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.LearningManagmentSystem;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.LearningManagementSystem.ViewModels;

/// <summary>
/// The employee's assigned courses (pull to refresh); with none, a link opens the learning
/// dashboard through single sign-on.
/// </summary>
public partial class AssignedCoursesViewModel : ViewModelBase
{
    private readonly ILitmosFunction _litmos;
    private readonly IAppUtil _appUtil;
    private readonly ISSOHelper _ssoHelper;
    private readonly ILogger _logger;

    [ObservableProperty] private ObservableCollection<AssignedCourse> _assignedCourses = new();
    [ObservableProperty] private bool _hasData;
    [ObservableProperty] private bool _isRefreshing;
    [ObservableProperty] private RefreshObject _refreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };

    public AssignedCoursesViewModel(IAuthenticatedApimClient apimClient, IAppUtil appUtil, ISSOHelper ssoHelper, ILogger logger)
    {
        _litmos = apimClient.CreateService<ILitmosFunction>();
        _appUtil = appUtil;
        _ssoHelper = ssoHelper;
        _logger = logger;
        _ = LoadAssignedCourses();
    }

    private async Task LoadAssignedCourses()
    {
        RefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        try
        {
            var courses = await _litmos.GetAssignedCourses(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value) ?? new List<AssignedCourse>();
            foreach (var course in courses)
            {
                course.DueDateDisplay = course.DueDate.HasValue ? string.Format(TextHelper.GetText("DueOn"), course.DueDate.Value.LocalDateTime) : TextHelper.GetText("NoDueDate");
                course.PercentCompleteDisplay = string.Format(TextHelper.GetText("PercentComplete"), course.PercentComplete);
            }
            AssignedCourses = new ObservableCollection<AssignedCourse>(courses);
            _appUtil.AssignedCourses = AssignedCourses;
            HasData = courses.Count > 0;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoDataFound = !HasData, IsNoRecordsTextVisible = !HasData };
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasData = false;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }
        finally
        {
            IsRefreshing = false;
        }
    }

    [RelayCommand]
    private async Task RefreshAssignedCoursesList() => await LoadAssignedCourses();

    [RelayCommand]
    private async Task Navigate()
    {
        var sso = await _ssoHelper.GetSSOLink(AppFeature.LearningManagementSystem);
        if (sso?.Url != null)
            await Browser.Default.OpenAsync(sso.Url, BrowserLaunchMode.External);
    }
}
