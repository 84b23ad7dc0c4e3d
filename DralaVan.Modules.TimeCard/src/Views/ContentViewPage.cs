using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

/// <summary>
/// The page that holds one of the manager's list views (ManageTimeCards, Manage*Exceptions,
/// ManageMissedPunchRequests, ManagePunchLocationRestrictions) when it is opened by its route;
/// the manager dashboard holds them itself. It loads the view's list on appearing, as the
/// dashboard does.
/// </summary>
public class ContentViewPage<TView> : ContentPage where TView : View, new()
{
    public ContentViewPage()
    {
        Content = new TView();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        switch (Content.BindingContext)
        {
            case ManageTimeCardsViewModel vm: await vm.RefreshTimeCardApprovalsData(); break;
            case ManageCriticalExceptionsViewModel vm: await vm.LoadData(); break;
            case ManageNonCriticalExceptionsViewModel vm: await vm.LoadData(); break;
            case ManageMissedPunchRequestsViewModel vm: await vm.LoadData(); break;
            case ManagePunchLocationRestrictionsViewModel vm: await vm.LoadData(); break;
        }
    }
}
