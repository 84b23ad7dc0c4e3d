/*
 * Shows a pay rate's transfer departments or its transfer labor codes, received through Shell
 * navigation, and sets the flags the view binds to. ApplyQueryAttributes reads a Payrate from the
 * "TransferDepartmentOrLaborCodes" query key and fills one list at most, giving departments
 * priority over labor codes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using System.Linq;
namespace DralaVan.Modules.Pay.ViewModels;

public partial class EmployeeTransferDepartmentsViewModel : ViewModelBase, IQueryAttributable
{
    private readonly IAuthenticatedApimClient _mobileAuthApimClient;

    [ObservableProperty] private RefreshObject _refreshObj;

    [ObservableProperty]
    private List<TransferDepartment> _rateTransferDepartments;
    [ObservableProperty]
    private List<TransferLaborCodes> _rateTransferLaborCodes;
    [ObservableProperty]
    private bool _hasTransferDepartmentOrLaborCodes;
    [ObservableProperty]
    private bool _hasTransferDepartments;
    [ObservableProperty]
    private bool _hasTransferLaborCodes;
    [ObservableProperty]
    private string _employeeName;

    public EmployeeTransferDepartmentsViewModel(IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient mobileAuthApimclient)
    {
        _mobileAuthApimClient = mobileAuthApimclient;
        RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
    }
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The three flags are reset on each navigation, so a query with no Payrate, or with empty
        // lists, leaves every flag false except what the rate itself sets.
        HasTransferDepartmentOrLaborCodes = false;
        HasTransferDepartments = false;
        HasTransferLaborCodes = false;
        if (query.TryGetValue("TransferDepartmentOrLaborCodes", out var transferDepartmentOrLaborCodesObj))
        {
            if (transferDepartmentOrLaborCodesObj is Payrate payRate)
            {
                HasTransferDepartments = payRate.hasTransferDepartment;
                HasTransferLaborCodes = payRate.hasTransferLaborCodes;

                // Departments win when both kinds are present. For example, a rate with two
                // departments and hasTransferLaborCodes true shows only the departments.
                if (HasTransferDepartments && payRate.transferDepartments.Any())
                {
                    RateTransferDepartments = payRate.transferDepartments;
                    // This is cleared so the labor-code section stays hidden while departments are
                    // shown.
                    HasTransferLaborCodes = false;
                    HasTransferDepartmentOrLaborCodes = true;
                }
                else if (HasTransferLaborCodes && payRate.transferLaborCodes.Any())
                {
                    RateTransferLaborCodes = payRate.transferLaborCodes;
                    // If the labor-code flag is true but its list is empty, HasTransferLaborCodes
                    // stays true while this combined flag stays false.
                    HasTransferDepartmentOrLaborCodes = true;
                }
            }
        }
    }
}
