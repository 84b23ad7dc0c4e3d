/*
 * Opens a selection page for one schedule filter category. The bindable properties set the
 * category (PickerType), the available options (ItemList), the options already chosen
 * (SelectedItems) and whether only one option may be picked. When the picker is tapped,
 * Picker_Clicked takes the option list and selected list for the category and copies both through
 * GetDropdownModelList. It then records the picker type in ScheduleManager and navigates through
 * Shell to the selection page, passing these values as query parameters.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DralaVan.Modules.Schedule.Enums;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Managers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DralaVan.Modules.Schedule.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CustomPicker : ContentView
{
    /// <summary>
    /// A wrapper over SelectedTextProperty, so the value can be set from XAML or through a binding.
    /// </summary>
    public string SelectedText 
    {
        get => (string)GetValue(SelectedTextProperty);
        set => SetValue(SelectedTextProperty, value);
    }

    public string PlaceholderText
    {
        get => (string)GetValue(PlaceholderTextProperty);
        set => SetValue(PlaceholderTextProperty, value);
    }

    /// <summary>
    /// Decides which branch of Picker_Clicked runs. A value with no matching branch sends only
    /// isSingleSelect to the page.
    /// </summary>
    public CustomPickerType PickerType
    {
        get => (CustomPickerType)GetValue(PickerTypeProperty);
        set => SetValue(PickerTypeProperty, value);
    }

    public string PickerTitle
    {
        get => (string)GetValue(PickerTitleProperty);
        set => SetValue(PickerTitleProperty, value);
    }

    /// <summary>
    /// Supplies every option list. It must be non-null when the picker is tapped for any PickerType
    /// that has a branch, because each branch reads its list directly.
    /// </summary>
    public ExpandedScheduleFiltersModel ItemList
    {
        get => (ExpandedScheduleFiltersModel)GetValue(ItemListProperty);
        set => SetValue(ItemListProperty, value);
    }

    /// <summary>
    /// Follows the same rule as ItemList. Each branch reads its selected collection from here
    /// without a null check.
    /// </summary>
    public ExpandedSelectedItemsModel SelectedItems
    {
        get => (ExpandedSelectedItemsModel)GetValue(SelectedItemsProperty);
        set => SetValue(SelectedItemsProperty, value);
    }

    /// <summary>
    /// Sent to the selection page as "isSingleSelect" for every picker type, including the default
    /// case.
    /// </summary>
    public bool IsSingleSelect
    {
        get => (bool)GetValue(IsSingleSelectProperty);
        set => SetValue(IsSingleSelectProperty, value);
    }

    public CustomPicker()
    {
        InitializeComponent();
    }

    private async void Picker_Clicked(object sender, EventArgs e)
    {
        // Each branch pairs one category's full list with its selected list, plus a localized page
        // title and count format. Only the Employee branch adds isEmployeePicker. For example,
        // Department sends DepartmentsFilterItems and SelectedDepartments.
        var queryAttributes = PickerType switch
        {
            CustomPickerType.Job => new Dictionary<string, object>
            {
                { "originList", GetDropdownModelList(ItemList.PositionsFilterItems) },
                { "selectedItemsList", GetDropdownModelList(SelectedItems.SelectedJobs) },
                { "pageTitle", TextHelper.GetText("SelectJobs") },
                { "countFormat", TextHelper.GetText("AllJobsCount") }
            },
            CustomPickerType.Employee => new Dictionary<string, object>
            {
                { "originList", GetDropdownModelList(ItemList.EmployeesFilterItems) },
                { "selectedItemsList", GetDropdownModelList(SelectedItems.SelectedEmployees) },
                { "countFormat", TextHelper.GetText("AllEmployeesCount") },
                { "pageTitle", TextHelper.GetText("SelectEmployees") },
                { "isEmployeePicker", true }
            },
            CustomPickerType.Department => new Dictionary<string, object>
            {
                { "originList", GetDropdownModelList(ItemList.DepartmentsFilterItems) },
                { "selectedItemsList", GetDropdownModelList(SelectedItems.SelectedDepartments) },
                { "countFormat", TextHelper.GetText("AllDepartmentsCount") },
                { "pageTitle", TextHelper.GetText("SelectDepartments") }
            },
            CustomPickerType.Location => new Dictionary<string, object>
            {
                { "originList", GetDropdownModelList(ItemList.LocationsFilterItems) },
                { "selectedItemsList", GetDropdownModelList(SelectedItems.SelectedLocations) },
                { "countFormat", TextHelper.GetText("AllLocationsCount") },
                { "pageTitle", TextHelper.GetText("SelectLocations") }
            },
            CustomPickerType.Worksite => new Dictionary<string, object>
            {
                { "originList", GetDropdownModelList(ItemList.WorkSiteFilterItems) },
                { "selectedItemsList", GetDropdownModelList(SelectedItems.SelectedWorksites) },
                { "countFormat", TextHelper.GetText("AllWorkSitesCount") },
                { "pageTitle", TextHelper.GetText("SelectWorkSites") }
            },
            CustomPickerType.ActivityType => new Dictionary<string, object>
            {
                { "originList", GetDropdownModelList(ItemList.ActivityTypesFilterItems) },
                { "selectedItemsList", GetDropdownModelList(SelectedItems.SelectedActivityTypes) },
                { "countFormat", TextHelper.GetText("AllActivityTypesCount") },
                { "pageTitle", TextHelper.GetText("SelectActivityTypes") }
            },
            CustomPickerType.WorkLocation => new Dictionary<string, object>
            {
                { "originList", GetDropdownModelList(ItemList.WorkLocationFilterItems) },
                { "selectedItemsList", GetDropdownModelList(SelectedItems.SelectedWorkLocations) },
                { "countFormat", TextHelper.GetText("AllWorkLocationsCount") },
                { "pageTitle", TextHelper.GetText("SelectWorkLocations") }
            },
            _ => new Dictionary<string, object>()
        };
        // Added after the switch so that every case carries this value, including the empty
        // default dictionary.
        queryAttributes.Add("isSingleSelect", IsSingleSelect);
        // The picker type is stored in ScheduleManager as its integer enum value before navigation
        // starts.
        ScheduleManager.SetSelectedPickerType((int)PickerType);
        // Each dictionary entry reaches the target page as a navigation query attribute under its
        // key.
        await Shell.Current.GoToAsync("SelectDropdownOptionsView", queryAttributes);
    }

    /// <summary>
    /// Copies each item into a new DropdownModel that carries only Id, Name, IsSelected and
    /// ProfilePictureURL. Toggling IsSelected on the copies therefore leaves the source objects
    /// unchanged, and any other DropdownModel members take their defaults. A null sequence makes
    /// Select throw ArgumentNullException, and an empty sequence yields an empty collection.
    /// </summary>
    private ObservableCollection<DropdownModel> GetDropdownModelList(IEnumerable<DropdownModel> dropdownModels)
    {
        return new ObservableCollection<DropdownModel>(dropdownModels.Select((item) =>
        {
            return new DropdownModel
            {
                Id = item.Id,
                Name = item.Name,
                IsSelected = item.IsSelected,
                ProfilePictureURL = item.ProfilePictureURL
            };
        }).ToList());
    }
}
