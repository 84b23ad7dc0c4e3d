using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Shared.Models.TasksAndNotifications;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.ViewModels;

/// <summary>
/// A task that can only be done on the web: shows the task and opens its page in the browser.
/// </summary>
[QueryProperty(nameof(EmployeeTask), nameof(EmployeeTask))]
public partial class GoToWebViewModel : ViewModelBase
{
    readonly IBrowser _browser;

    [ObservableProperty]
    EmployeeTask _employeeTask;

    public ICommand GotoZallariaWebCommand { get; }

    public GoToWebViewModel(IBrowser browser)
    {
        _browser = browser;
        GotoZallariaWebCommand = new Command(async () => await _browser.OpenAsync(EmployeeTask.EventUrl));
    }
}
