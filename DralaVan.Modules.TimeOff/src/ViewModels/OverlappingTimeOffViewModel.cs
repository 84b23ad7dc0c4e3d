/*
 * Builds a display list of the days on which other time off overlaps a request received through
 * navigation query parameters. OnNavigatedTo must run after TimeOffRequest is set, and each load
 * replaces the bound collection and queues its rows on the main thread.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Modules.TimeOff.Helpers;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.TimeOff.ViewModels;

[QueryProperty(nameof(TimeOffRequest), nameof(TimeOffRequest))]
[QueryProperty(nameof(OverlapText), nameof(OverlapText))]
public partial class OverlappingTimeOffViewModel : ViewModelBase
{
    [ObservableProperty]
    private ObservableCollection<OverlappingTimeOffData> _overlappingTimeOffs;

    /// <summary>
    /// Only filled from the navigation query; nothing in this class reads it.
    /// </summary>
    [ObservableProperty]
    private string _overlapText;

    [ObservableProperty]
    private TimeOffRequestDetails _timeOffRequest;

    public OverlappingTimeOffViewModel()
    {
    }

    public void OnNavigatedTo()
    {
        // Throws if TimeOffRequest is still null when called.
        LoadList(TimeOffRequest);
    }

    private void LoadList(TimeOffRequestDetails details)
    {
        // A new collection drops rows from any earlier load.
        OverlappingTimeOffs = new ObservableCollection<OverlappingTimeOffData>();
        foreach (var overlap in details.Overlaps)
        {
            // Days with a zero count are skipped.
            if (overlap.Count > 0)
            {
                // Rows are added after LoadList returns, one queued action per day.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // A count of 1 uses the singular label and 2 uses the plural one, each
                    // prefixed by the number.
                    var overlappingTimeOff = new OverlappingTimeOffData
                    {
                        TimeOffDate = overlap.Date.ToString("dddd, MMM dd",
                            new System.Globalization.CultureInfo("en-US")),
                        EmployeeCount = overlap.Count == 1
                            ? $"{overlap.Count} {TextHelper.GetText("lblEmployee")}"
                            : $"{overlap.Count} {TextHelper.GetText("lblEmployees")}"
                    };
                    OverlappingTimeOffs.Add(overlappingTimeOff);
                });
            }
        }
    }
}
