/*
 * Collects a new attendee's name, title and company from bound properties and, when a name is
 * given, builds an Attendee and navigates two pages back through Shell, handing it over under the
 * "AddNewAttendeeName" key. An empty name sets ShowError instead of navigating. The activity
 * indicator is shown just before navigation and hidden in the finally block.
 */
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Expense.ViewModels
{
public partial class AddNewAttendeeViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly IActivityIndicator? _activityIndicator;

    [ObservableProperty] private bool _showError;
    [ObservableProperty] [NotNull] private string? _newAttendeeName;
    [ObservableProperty] [NotNull] private string? _newAttendeeTitle;
    [ObservableProperty] [NotNull] private string? _newAttendeeCompany;
    
    public RelayCommand AddTapped { get; set; }

        public AddNewAttendeeViewModel(
        IToast toastHelper,
        IAppUtil appUtil,
        IAlertsHelper alertsHelper,
        IAppSettings appSettings,
        ILogger logger,
        IActivityIndicator? activityIndicator,
        IAuthenticatedApimClient authenticatedApimClient
    )
    {
        _logger = logger;
        HasBackButton = true;
        _activityIndicator = activityIndicator;
        
        // The tap handler is async void, so the command cannot await it or see its exceptions,
        // which is why it catches and logs them itself.
        AddTapped = new RelayCommand(AddAttendeeTapped);
    }

    private async void AddAttendeeTapped()
    {
        try
        {
            // Only null or empty fails this check, so a whitespace-only name still creates an
            // attendee.
            if (!string.IsNullOrEmpty(NewAttendeeName))
            {
                //create new attendee
                var newAttendee = new Attendee { Name = NewAttendeeName, Title = NewAttendeeTitle, Company = NewAttendeeCompany};

                MainThread.BeginInvokeOnMainThread(() => _activityIndicator?.ShowActivityIndicator());
                var parameters = new Dictionary<string, object>
                {
                    { "AddNewAttendeeName", newAttendee }
                };
                // "../../" pops two pages, and the page reached there receives the attendee
                // through the query parameter.
                await Shell.Current.GoToAsync("../../", parameters);
                ShowError = false;
            }
            else
            {
                ShowError = true;
            }

        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
        finally
        {
            // This runs even when the name was empty or navigation threw, so hide can be called
            // without a matching show.
            MainThread.BeginInvokeOnMainThread(() => _activityIndicator?.HideActivityIndicator());
        }
    }
    }
}
