/*
 * Shows a list of group members, asks the view model for more when the last loaded item appears,
 * and re-initializes the view model on navigation unless its flag says not to.
 */
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Models.CompanyEngagement;
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class AddGroupMembers : ContentPage
{
    AddGroupMembersViewModel _vm;
    // The page is built in code by AddGroupMembers() (AddGroupMembers.PageLayout.cs).
    public AddGroupMembers(AddGroupMembersViewModel vm) : this()
    {
        BindingContext = vm;
        _vm = vm;
    }

    private void lvGroupMembers_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        try
        {
            var list = lvGroupMembers.ItemsSource as IList<MemberDetails>;

            // Only the appearance of the current last item triggers loading. An empty list makes
            // the index -1, which throws and is caught below.
            if (list != null && ReferenceEquals(e.Item, list[list.Count - 1]))
            {
                _vm.LoadOnDemandData();
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.ToString());
        }
    }
    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // When set, navigating back keeps the current state instead of reloading.
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            // Awaited so that OnNavigatedTo runs after initialization finishes.
            await _vm.Initialize();
            _vm.OnNavigatedTo();
        }
    }
}
