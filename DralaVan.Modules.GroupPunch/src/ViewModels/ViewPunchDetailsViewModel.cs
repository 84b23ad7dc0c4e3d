using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.GroupPunch.Models;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.GroupPunch.ViewModels;

/// <summary>
/// One punch of the recent punches (handed on as "SelectedPunch"): its details tab and its
/// employees tab.
/// </summary>
public partial class ViewPunchDetailsViewModel : ViewModelBase
{
    [ObservableProperty]
    private RecentPunch _selectedPunch;

    [ObservableProperty]
    private bool _isRecentPunchSelected = true;

    [ObservableProperty]
    private bool _isEmployeeViewSelected;

    public ViewPunchDetailsViewModel()
    {
        HasBackButton = true;
    }

    [RelayCommand]
    private void RecentPunchView()
    {
        IsRecentPunchSelected = true;
        IsEmployeeViewSelected = false;
    }

    [RelayCommand]
    private void EmployeesView()
    {
        IsRecentPunchSelected = false;
        IsEmployeeViewSelected = true;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue("SelectedPunch", out var punch) && punch is RecentPunch selected)
            SelectedPunch = selected;
    }
}
