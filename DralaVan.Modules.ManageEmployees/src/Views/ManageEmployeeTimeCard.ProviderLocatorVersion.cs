/*
 * Shows counts of an employee's pending time-off requests and upcoming time entries in two labels
 * of a MAUI view. The employee is found by reading an EmployeeId property, by reflection, from
 * whatever object is the BindingContext. Each count is filled two ways: from the TimeOffRequests
 * or TimeEntries property on that same object, and from an API call through ProviderLocator.Api.
 * Loading starts from two places: once when the handler is first attached, and again on every
 * binding context change. The loading and populating methods catch their own exceptions and only
 * write them to debug output, so a failed step leaves its label unchanged.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.ApplicationModel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.Auth;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Web;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard : ContentView
{
    /// <summary>
    /// Set on the first handler attachment and never reset, so later handler changes do not start
    /// another initialization; binding context changes still start loads through
    /// OnBindingContextChanged.
    /// </summary>
    private bool _isInitialized = false;

    public ManageEmployeeTimeCard()
    {
        InitializeComponent();
    }
    
    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();
        
        if (!_isInitialized)
        {
            _isInitialized = true;
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: OnHandlerChanged executed, initializing");
            // Delay the initialization a bit to ensure BindingContext is ready
            Dispatcher.Dispatch(() =>
            {
                System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Starting async initialization");
                // Dispatch queues the callback on the UI dispatcher, and Task.Run then moves the
                // async work to the thread pool without awaiting it, so OnHandlerChanged returns
                // at once and any exception is handled inside InitializeTimeCardAsync.
                Task.Run(async () => await InitializeTimeCardAsync());
            });
        }
    }
    
    /// <summary>
    /// Reads EmployeeId, awaits the time-off load and then the time-entry load in that order, and
    /// finally queues the property-based counts. A null context, a missing property or a null value
    /// ends the method with only a log line. A value that is not a Guid makes the cast throw, and
    /// the catch below logs it.
    /// </summary>
    private async Task InitializeTimeCardAsync()
    {
        try
        {
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: InitializeTimeCardAsync started");
            
            // Check if BindingContext is available
            if (BindingContext == null)
            {
                System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: BindingContext is null, skipping initialization");
                return;
            }
            
            // GetProperty looks up a public property by its exact name, so any context type works
            // as long as it exposes EmployeeId; other types fall to the not-found branch.
            var timeCardDataType = BindingContext.GetType();
            var employeeIdProperty = timeCardDataType.GetProperty("EmployeeId");
            
            if (employeeIdProperty != null)
            {
                var employeeIdValue = employeeIdProperty.GetValue(BindingContext);
                System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: EmployeeId value = {employeeIdValue}");
                
                if (employeeIdValue != null)
                {
                    // Load time off requests
                    await LoadTimeOffRequestsAsync((System.Guid)employeeIdValue);
                    
                    // Load time entries
                    await LoadTimeEntriesAsync((System.Guid)employeeIdValue);
                    
                    // Also try immediate population if data is already there
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        // These calls are queued after the label updates that the awaited loads
                        // posted. Whenever the context's collection property is non-null, they
                        // write that property's count into the same labels.
                        PopulateTimeOffRequestsFromProperty();
                        PopulateTimeEntriesFromProperty();
                    });
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: EmployeeId is null");
                }
            }
            else
            {
                System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: EmployeeId property not found");
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: InitializeTimeCardAsync error: {ex.Message}");
        }
    }

    /// <summary>
    /// Runs on every BindingContext change, independent of _isInitialized, so a context set after
    /// the handler is attached also starts both loads. The loads are discarded tasks and are not
    /// awaited. The property-based counts below are written first, and each API result replaces its
    /// label later when it arrives. This path and the handler path can be in flight together, and a
    /// label shows whichever write happens last.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: OnBindingContextChanged executed");
        
        try
        {
            if (BindingContext != null)
            {
                var timeCardDataType = BindingContext.GetType();
                var employeeIdProperty = timeCardDataType.GetProperty("EmployeeId");
                
                if (employeeIdProperty != null)
                {
                    var employeeIdValue = employeeIdProperty.GetValue(BindingContext);
                    System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: EmployeeId value = {employeeIdValue}");
                    
                    // A boxed Guid or Guid? with a value unboxes to Guid in the casts below; any
                    // other type throws InvalidCastException, which the catch logs.
                    if (employeeIdValue != null)
                    {
                        // Load time off requests
                        _ = LoadTimeOffRequestsAsync((System.Guid)employeeIdValue);
                        
                        // Load time entries
                        _ = LoadTimeEntriesAsync((System.Guid)employeeIdValue);
                        
                        // Also try immediate population if data is already there
                        PopulateTimeOffRequestsFromProperty();
                        PopulateTimeEntriesFromProperty();
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: EmployeeId is null");
                    }
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: EmployeeId property not found");
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: OnBindingContextChanged error: {ex.Message}");
        }
    }
    
    /// <summary>
    /// Builds a template for one TimeOffRequestSummary row: a vertical stack of two labels whose
    /// text binds by name to DisplayTimeOffDates and FormattedTotalHours on the row's item. The
    /// factory lambda runs for each created row, so each row gets its own label instances.
    /// </summary>
    private static DataTemplate CreateTimeOffRequestTemplate()
    {
        return new DataTemplate(() =>
        {
            var datesLabel = new Label();
            datesLabel.SetBinding(Label.TextProperty, nameof(TimeOffRequestSummary.DisplayTimeOffDates));
            
            var hoursLabel = new Label();
            hoursLabel.SetBinding(Label.TextProperty, nameof(TimeOffRequestSummary.FormattedTotalHours));
            
            return new VerticalStackLayout
            {
                Children = { datesLabel, hoursLabel }
            };
        });
    }
    
    /// <summary>
    /// Counts the context's TimeOffRequests property without knowing its type: any non-null
    /// IEnumerable is copied into a list, and its item count is written to TimeOffRequestsCount. It
    /// sets the label directly, which MAUI needs on the main thread; InitializeTimeCardAsync
    /// reaches it through BeginInvokeOnMainThread.
    /// </summary>
    private void PopulateTimeOffRequestsFromProperty()
    {
        try
        {
            if (BindingContext != null)
            {
                var timeCardDataType = BindingContext.GetType();
                var timeOffRequestsProperty = timeCardDataType.GetProperty("TimeOffRequests");
                    
                if (timeOffRequestsProperty != null)
                {
                    var timeOffRequestsValue = timeOffRequestsProperty.GetValue(BindingContext);
                    System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: TimeOffRequests property found, value type: {timeOffRequestsValue?.GetType().Name}");
                    
                    if (timeOffRequestsValue != null)
                    {
                        // A non-null value that is not IEnumerable leaves requestsList null, so
                        // the label gets "0"; an empty collection also gives "0", and a collection
                        // of three items gives "3".
                        var requestsList = (timeOffRequestsValue as System.Collections.IEnumerable)?.Cast<object>().ToList();
                        TimeOffRequestsCount.Text = requestsList?.Count.ToString() ?? "0";
                        System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: TimeOffRequests count = {requestsList?.Count ?? 0}");
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: TimeOffRequests property value is null");
                    }
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: TimeOffRequests property not found");
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: PopulateTimeOffRequestsFromProperty error: {ex.Message}");
        }
    }
    
    /// <summary>
    /// Asks the TimeOff endpoint for the employee's requests, with PendingAction=ManagerApproval in
    /// the query. On success with content, it posts the count to TimeOffRequestsCount and returns
    /// the list. An unsuccessful or null response, null content, or any exception returns null and
    /// leaves the label untouched.
    /// </summary>
    private async Task<List<TimeOffRequestSummary>?> LoadTimeOffRequestsAsync(Guid employeeId)
    {
        try
        {
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Loading time off requests for employee {employeeId}");
            
            var response = await ProviderLocator.Api.GetAsync<List<TimeOffRequestSummary>>($"timetracking/api/TimeOff/TimeOffRequests?EmployeeId={employeeId}&PendingAction=ManagerApproval");
            
            if (response?.Success == true && response.Content != null)
            {
                System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Loaded {response.Content.Count} time off requests");
                
                // Manually populate the count field with the actual time off requests data
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    TimeOffRequestsCount.Text = response.Content.Count.ToString();
                    System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Updated TimeOffRequestsCount to {response.Content.Count}");
                });
                
                return response.Content;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Failed to load time off requests - Success: {response?.Success}");
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Error loading time off requests: {ex.Message}");
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Stack trace: {ex.StackTrace}");
        }
        
        return null;
    }
    
    /// <summary>
    /// Uses the same reflection-based counting as PopulateTimeOffRequestsFromProperty, reading the
    /// TimeEntries property and writing TimeEntriesCount; a non-enumerable value again yields "0".
    /// </summary>
    private void PopulateTimeEntriesFromProperty()
    {
        try
        {
            if (BindingContext != null)
            {
                var timeCardDataType = BindingContext.GetType();
                var timeEntriesProperty = timeCardDataType.GetProperty("TimeEntries");
                    
                if (timeEntriesProperty != null)
                {
                    var timeEntriesValue = timeEntriesProperty.GetValue(BindingContext);
                    System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: TimeEntries property found, value type: {timeEntriesValue?.GetType().Name}");
                    
                    if (timeEntriesValue != null)
                    {
                        var timeEntriesList = (timeEntriesValue as System.Collections.IEnumerable)?.Cast<object>().ToList();
                        TimeEntriesCount.Text = timeEntriesList?.Count.ToString() ?? "0";
                        System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: TimeEntries count = {timeEntriesList?.Count ?? 0}");
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: TimeEntries property value is null");
                    }
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: TimeEntries property not found");
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: PopulateTimeEntriesFromProperty error: {ex.Message}");
        }
    }
    
    /// <summary>
    /// Requests the employee's time entries, sending a date window and a status list as query
    /// parameters. Callers in this file pass only the employee id, so the defaults below decide the
    /// window and the statuses. A successful non-null result is sorted and its count is posted to
    /// TimeEntriesCount. Every failure path returns null.
    /// </summary>
    private async Task<List<TimeEntry>?> LoadTimeEntriesAsync(Guid employeeId, DateTime? startDate = null, DateTime? endDate = null, List<int>? statuses = null)
    {
        try
        {
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Loading time entries for employee {employeeId}");
            
            // Build query parameters
            var start = startDate?.ToString("yyyy-MM-ddTHH:mm:ss") ?? DateTime.UtcNow.Date.ToString("yyyy-MM-ddTHH:mm:ss");
            // Omitted dates default to UTC values. The start is today's UTC date at midnight, but
            // the end keeps the current time of day: at 14:30 UTC, the window runs from today
            // 00:00:00 to 14:30:00 seven days later. Supplied dates are formatted as given, with
            // no time-zone conversion, and the format carries no offset.
            var end = endDate?.ToString("yyyy-MM-ddTHH:mm:ss") ?? DateTime.UtcNow.AddDays(7).ToString("yyyy-MM-ddTHH:mm:ss");
            // A supplied list is joined with commas, so [2, 4] becomes "2,4", and an empty list
            // sends an empty Statuses value.
            var statusParam = statuses != null ? string.Join(",", statuses) : "1,2,3,4,5"; // Default all statuses
            
            var queryParams = new Dictionary<string, string>
            {
                { "StartDate", start },
                { "EndDate", end },
                { "Statuses", statusParam }
            };
            
            // The employee id goes into the path, while the three values above are added as query
            // parameters by WithQueryParam.
            RestRequest request = new RestRequest($"timetracking/api/TimeEntries/Employee/{employeeId}")
                .WithApiVersion()
                .WithQueryParam(queryParams);
                
            var response = await ProviderLocator.Api.GetAsync<List<TimeEntry>>(request);
            
            if (response?.Success == true && response.Content != null)
            {
                System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Loaded {response.Content.Count} time entries");
                
                // Sort by start date (most recent first)
                var filteredEntries = response.Content.OrderByDescending(e => e.StartDate).ToList();
                
                // Manually populate the count field with the actual time entries data
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // Sorting neither adds nor removes entries, so this count equals the number
                    // the server returned.
                    TimeEntriesCount.Text = filteredEntries.Count.ToString();
                    System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Updated TimeEntriesCount to {filteredEntries.Count}");
                });
                
                // OrderByDescending is a stable sort, so entries with equal start dates keep the
                // server's order.
                return filteredEntries;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Failed to load time entries - Success: {response?.Success}");
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Error loading time entries: {ex.Message}");
            System.Diagnostics.Debug.WriteLine($"ManageEmployeeTimeCard: Stack trace: {ex.StackTrace}");
        }
        
        return null;
    }
}
