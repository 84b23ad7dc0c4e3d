using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Schedule.Views;

/// <summary>
/// The item template loaders InitializeComponent uses, and the date row handlers it wires.
/// </summary>
public partial class RequestFiltersView
{
    private sealed class RequestTypeItemTemplate
    {
        internal RequestFiltersView root;
        internal object[] parentValues;

        internal object LoadDataTemplate() => root.CreateRequestTypeItemTemplate().CreateContent();
    }

    private sealed class RequestStatusItemTemplate
    {
        internal RequestFiltersView root;
        internal object[] parentValues;

        internal object LoadDataTemplate() => root.CreateRequestStatusItemTemplate().CreateContent();
    }

    private RequestFiltersViewModel ViewModel => (RequestFiltersViewModel)BindingContext;

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        ViewModel.OnNavigatedTo();
    }

    private void ChangeFromDatePickerFocus(object sender, TappedEventArgs e) => fromDatePicker.Focus();

    private void ChangeToDatePickerFocus(object sender, TappedEventArgs e) => toDatePicker.Focus();

    private void SetFromDate(object sender, DateChangedEventArgs e)
    {
        if (e.NewDate.HasValue)
            ViewModel.FromDate = DateTimeHelper.Get_enUS_DateString(e.NewDate.Value);
    }

    private void SetToDate(object sender, DateChangedEventArgs e)
    {
        if (e.NewDate.HasValue)
            ViewModel.ToDate = DateTimeHelper.Get_enUS_DateString(e.NewDate.Value);
    }
}
