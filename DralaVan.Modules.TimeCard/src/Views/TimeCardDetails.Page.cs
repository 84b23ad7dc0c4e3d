using System.ComponentModel;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

/// <summary>
/// What the page's constructor (.xaml.cs) sets and reads: its view model, the flags that show the
/// day's actions, and the rows of punches, hours and pay built from the templates of .3/.5/.8/.12.
/// </summary>
public partial class TimeCardDetails
{
    private TimeCardDetailsViewModel ViewModel => BindingContext as TimeCardDetailsViewModel;

    private bool _hasReportMissedPunch, _hasAddDailyNote, _hasAddHours, _hasCreateBulkPunch, _hasCustomAttestation;

    public bool HasReportMissedPunch { get => _hasReportMissedPunch; set { _hasReportMissedPunch = value; OnPropertyChanged(); } }
    public bool HasAddDailyNote { get => _hasAddDailyNote; set { _hasAddDailyNote = value; OnPropertyChanged(); } }
    public bool HasAddHours { get => _hasAddHours; set { _hasAddHours = value; OnPropertyChanged(); } }
    public bool HasCreateBulkPunch { get => _hasCreateBulkPunch; set { _hasCreateBulkPunch = value; OnPropertyChanged(); } }
    public bool HasCustomAttestation { get => _hasCustomAttestation; set { _hasCustomAttestation = value; OnPropertyChanged(); } }

    private void SetItemTemplates()
    {
        BindableLayout.SetItemTemplate(slPunches, new DataTemplate(() => new VerticalStackLayout
        {
            Children = { (View)LoadPunchInTemplate(), (View)CreateValidOutPunchView() }
        }));
        BindableLayout.SetItemTemplate(slHourGroups, new DataTemplate(() =>
        {
            var department = new Label { Style = (Style)LookupStaticResource("H5") };
            department.SetBinding(Label.TextProperty, nameof(HourGroup.DepartmentName));
            var laborCodes = new VerticalStackLayout();
            laborCodes.SetBinding(BindableLayout.ItemsSourceProperty, nameof(HourGroup.LaborCodes));
            BindableLayout.SetItemTemplate(laborCodes, CreateLaborCodeTemplate());
            return new VerticalStackLayout { Children = { department, laborCodes } };
        }));
        BindableLayout.SetItemTemplate(slNonPunchHours, CreateEarningTemplate());
        BindableLayout.SetItemTemplate(slOtherPay, CreateEarningTemplate());
    }

    /// <summary>Opened without a day, the page shows today.</summary>
    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (ViewModel is { TimeCardDetails: null, RefreshObj.DataRefresh: false })
            await ViewModel.LoadData();
    }

    /// <summary>A new day's details bring the page's title along.</summary>
    private void ViewModelPropertyChaged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(TimeCardDetailsViewModel.TimeCardDetails))
            Title = ViewModel?.TimeCardDetails?.DateFormatted;
    }
}
