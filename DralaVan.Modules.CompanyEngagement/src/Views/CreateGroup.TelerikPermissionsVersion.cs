/*
 * Wires up the create-group page's permissions list. The constructor subscribes to the view
 * model's permission-change event and to the list's Loaded event. On load, the commands on visible
 * rows 1 to 5 are cleared. When a permission's IsAllowed changes, its Owners controls take the
 * parent's value. If the selected item is the create-issues permission and is now allowed, it is
 * expanded.
 */
using System.ComponentModel;
using CommunityToolkit.Maui.Core.Extensions;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Models.CompanyEngagement;
using Telerik.Maui.Controls.ListView;
using ValueChangedEventArgs = DralaVan.Shared.ValueChangedEventArgs;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CreateGroup
{
    public CreateGroup()
    {
        InitializeComponent();

        //Hack for Unitest
        if (BindingContext == null)
        {
            // With no binding context there is no view model to subscribe to, so all event wiring
            // is skipped.
            return;
        }

        var viewModel = this.BindingContext as CreateGroupViewModel;
        viewModel.PermissionsValueChanged += OnPermissionsItemValueChanged;

        _permissionsListView.Loaded += OnPermissionsListViewLoaded;
    }

    private void OnPermissionsListViewLoaded(object sender, EventArgs e)
    {
        // Pairing each row with its index skips row 0 and keeps rows 1 to 5; of ten visible rows,
        // only rows 1, 2, 3, 4 and 5 lose their command.
        foreach (var item in _permissionsListView.TreeViewColumn.VisibleItems
                     .Cast<VisualListViewItem>().Select((v, i) => new { v, i })
                     .Where(t => t.i > 0 && t.i <= 5)
                     .Select(t => t.v))
        {
            item.Command = null;            
        }
    }

    private void OnPermissionsItemValueChanged(object sender, PropertyChangedEventArgs e)
    {
        var args = (ValueChangedEventArgs)e;
        bool isAllowedChanged = args.ChangedProperty == "IsAllowed";
        FeedPermission feedPermissionOwner = (FeedPermission)args.Item;
        if (feedPermissionOwner is { Controls.Count: > 0 })
        {
            foreach (var item in feedPermissionOwner.Controls)
            {
                // Only Owners entries are synced, and only when IsAllowed itself changed.
                if (item.Member == PermissionMembers.Owners && isAllowedChanged)
                {
                    item.IsAllowed = feedPermissionOwner?.IsAllowed ?? false;
                }
            }
        }

        if (isAllowedChanged && _permissionsListView?.SelectedItem != null)
        {
            // Maps the selected visual item back to its data model through the parent tree view.
            var ele = (FeedPermission)_permissionsListView.ParentTreeView.GetDataViewModel(_permissionsListView.SelectedItem);

            if (ele?.Name == Resource.PERMISSIONS_ACTIVITY_CREATEISSUES && ele.IsAllowed == true)
            {
                _permissionsListView.ParentTreeView.ExpandItem(_permissionsListView.SelectedItem);
            }
        }
    }
}
