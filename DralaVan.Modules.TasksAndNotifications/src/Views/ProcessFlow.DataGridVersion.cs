/*
 * Shows a data grid of a workflow instance's pending field changes and lets the user edit them.
 * Tapping a row collects the editable pending data of every grid column into form fields and
 * dispatches a popup action to the app store. Popup edits are written straight into the view
 * model's pending-data objects, and saving copies each new value into the original-value map keyed
 * by item Id.
 */
using System.Diagnostics;
using Microsoft.Maui.Layouts;
using Zallaria.Redux;
using Zallaria.UI.Helpers;
using DralaVan.Modules.Common.ViewModels;
using DralaVan.Modules.Common.Views;
using DralaVan.Modules.TasksAndNotifications.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.ProcessflowWorkflow;
using DralaVan.Shared.Models.Tasks;
using DralaVan.Shared.Models.Tasks.State;

namespace DralaVan.Modules.TasksAndNotifications.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ProcessFlow
{
    public ProcessFlow(Dictionary<Guid, TaskDetailsRelatedPersonDto> relatedPeople, WorkflowInstanceDetailsDataDto details)
    {
        InitializeComponent();
        BindingContext = new ProcessFlowViewModel(Stores.AppStore, relatedPeople, details);
        DataGrid.DatumTapped += GridOnDatumTapped;
    }
    
    /// <summary>
    /// The tapped datum is not used; any tap opens the same popup covering all columns.
    /// </summary>
    private void GridOnDatumTapped(object sender, DataGridBase.DataGridDatumTappedEventArgs e)
    {
        OpenEditGridPopup();
    }

    private void OpenEditGridPopup()
    {
        if (BindingContext is not ProcessFlowViewModel vm)
            return;

        var fvm = new FormViewModel();
        var fieldItems = new List<FieldItem>();

        // Each column's Tag must hold a Guid string keying vm.Forms; a missing key yields null,
        // which OfType drops, and only items with CanEdit true become fields.
        foreach (var d in DataGrid.Columns.Select(column => vm.Forms.GetValueOrDefault(Guid.Parse(column.Tag as string ?? "")))
                     .OfType<List<WorkflowInstanceDetailsPendingData>>().SelectMany(pendingData => pendingData.Where(d => d.CanEdit == true)))
        {
            Debug.Assert(d != null, nameof(d) + " != null");
            fieldItems.Add(new EditPendingDataGridItem(
                d.Id.ToString(),
                d.FieldName ?? "",
                d.OldValue ?? "",
                d.NewValue ?? "",
                d.ValuesTypeEnum.ToString(),
                data =>
                {
                    // Writing to the shared pending-data object means vm.Forms already holds the
                    // edit when save runs.
                    d.NewValue = data;
                    fvm.SetProperty(nameof(EditPendingDataGridItem.NewValue), data);
                }));
        }

        Stores.AppStore.Dispatch(new ShowPopUpAction
        {
            IsFormPopup = true,
            FormViewModel = fvm,
            FormData = new FormData
            {
                Data = fieldItems,
                DataSource = FormDataSource.Dynamic
            },
            FormType = TaskNotificationFormType.ZallariaProcessFlow,
        });
    }

    private void OnSaveClicked(object? sender, EventArgs e)
    {
        if (BindingContext is not ProcessFlowViewModel vm)
            return;

        var values = vm.Forms.Values;

        foreach (var valueList in values)
        {
            foreach (var value in valueList)
            {
                // A null NewValue is stored as an empty string, and a repeated Id keeps the last
                // value seen.
                vm.OriginalForms[value.Id] = value.NewValue ?? "";
            }
        }

        // Update Grid
        vm.Forms = vm.Forms.ToDictionary(entry => entry.Key, entry => entry.Value);
    }
}
