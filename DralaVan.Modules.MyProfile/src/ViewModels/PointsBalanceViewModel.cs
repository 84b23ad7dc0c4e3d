/*
 * Backs a page showing a user's points balance. The summary and user name arrive as navigation
 * query parameters. When the page is shown, OnNavigatedTo builds the title, copies the total
 * balance, and lists the points incidents with the newest first.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Employee;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.MyProfile.ViewModels;

[QueryProperty(nameof(EmployeePointsSummary), "employeePointsSummary")]
[QueryProperty(nameof(CurrentUser), "user")]
public partial class PointsBalanceViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    [ObservableProperty]
    public string _pageTitle;
    [ObservableProperty]
    public string _currentUser;
    [ObservableProperty]
    public EmployeePointsSummary _employeePointsSummary;
    [ObservableProperty]
    public decimal _currentPointBalance;
    [ObservableProperty]
    public ObservableCollection<PointsIncidentsPoints> _pointsIncidentsPoints;

    public PointsBalanceViewModel(IAppUtil appUtil, ILogger logger)
    {
        _appUtil = appUtil;
        _logger = logger;
    }

    /// <summary>
    /// The query properties must be set before this runs. Any failure is logged, and properties not
    /// yet assigned keep their earlier values.
    /// </summary>
    internal void OnNavigatedTo()
    {
        try
        {
            PageTitle = TextHelper.GetText("PointsBalanceFor") + " " + CurrentUser;
            CurrentPointBalance = EmployeePointsSummary.Total.Value;
            List<PointsIncidentsPoints> pointsIncidentsPoints = new();
            // Sorts by Datetime in descending order, so the most recent incident appears first in
            // the bound list.
            pointsIncidentsPoints.AddRange(EmployeePointsSummary.PointsIncidentsPoints.OrderByDescending(x => x.Datetime));
            PointsIncidentsPoints = new ObservableCollection<PointsIncidentsPoints>(pointsIncidentsPoints);
        }
        catch (Exception ex)
        {
            // Exceptions are logged instead of rethrown, so a bad summary does not crash
            // navigation.
            _logger.ReportException(ex);
        }
    }
}
