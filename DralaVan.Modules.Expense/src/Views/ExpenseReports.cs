/*
 * Displays the user's expense reports on a MAUI page bound to ExpenseReportsVM. Both constructors
 * run the same sequence: resolve the view model, copy its reports into a local collection, set the
 * create and add flags, fill the empty-state view when there are no reports, then start the
 * cancel-submit and delete bottom-sheet flows without awaiting them. Those flows and the
 * pull-to-refresh reload all work through the shared view model, which also holds the IsBusy flag
 * they set and reset.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Pages;
using DralaVan.Modules.Expense.Utility;
using DralaVan.Shared.Extensions.Parsing;
using DralaVan.Shared.Services.Device;
using DralaVan.Shared.Telemetry.Services;
using Telerik.Maui.Controls.DataForm;

namespace DralaVan.Modules.Expense.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseReports : ContentPage
{
    ExpenseReportsVM _viewModel;
    /// <summary>
    /// Each tuple pairs a report with a flag; SetupCollection fills it once as a copy of the view
    /// model's reports.
    /// </summary>
    private ObservableCollection<(ExpenseReport, bool)> _reports;

    public ObservableCollection<(ExpenseReport, bool)> Reports
    {
        get { return _reports; }
        set
        {
            SetProperty(ref _reports, value);
            OnPropertyChanged("Reports");
        }
    }
    private bool _isrefreshing = false;
    public bool IsRefreshing
    {
        get { return _isrefreshing; }
        set
        {
            SetProperty(ref _isrefreshing, value);
            OnPropertyChanged("IsRefreshing");
        }
    }

    private void PullToRefresh_Refreshing(object sender, EventArgs e)
    {
        PullToRefresh_Refreshing();
    }

    /// <summary>
    /// Reloads through the view model and only then stops the refresh spinner, so the spinner stays
    /// visible for the whole fetch.
    /// </summary>
    private async void PullToRefresh_Refreshing()
    {
        await _viewModel.GetExpenseReports();
        PullToRefresh.IsRefreshing = false;
    }

    public ExpenseReports()
    {
        InitializeComponent();

        // Initial page layout configuration
        Subscriptions();
        SetupCollection();
        _viewModel.IsBusy = true;
        this.BindingContext = _viewModel;
        UpdateTemplateExceptions();
        Check4Report();
        reportsListView.NoViewModeTemplate = (DataTemplate)bottomSheet.Resources["noReportsViewPopUp"];
        // Calling CancelSubmit_Request starts it at once; the returned task is handed on, and the
        // constructor does not wait for it.
        ClickCancelSubmit(CancelSubmit_Request());
        ClickDeleteReport(DeleteReport_Clicked());
    }

    public ExpenseReports(ExpenseReportsVM viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;

        // Initial page layout configuration
        Subscriptions();
        SetupCollection();
        _viewModel.IsBusy = true;
        // Assigned after SetupCollection's anonymous snapshot, so the view model is the binding
        // context the page ends up with.
        this.BindingContext = viewModel;
        UpdateTemplateExceptions();
        Check4Report();
        reportsListView.NoViewModeTemplate = (DataTemplate)bottomSheet.Resources["noReportsViewPopUp"];
        ClickCancelSubmit(CancelSubmit_Request());
        ClickDeleteReport(DeleteReport_Clicked());
    }

    #region Listeners
    void Subscriptions()
    {
        // Prefers a view model already set as the binding context and otherwise keeps the one in
        // the field.
        _viewModel = (BindingContext as ExpenseReportsVM) ?? _viewModel;
    }
    async Task ClickCancelSubmit(Task task)
    {
        await task;
    }
    async Task ClickDeleteReport(Task task)
    {
        await task;

    }
    /// <summary>
    /// cancel submit report request using bottom sheet
    /// </summary>
    /// <returns></returns>
    async Task CancelSubmit_Request()
    {
        _viewModel.IsBusy = true;
        try
        {
            await CancelSubmitRequest_Tapped();
            await bottomSheet.DismissAsync();
        }
        finally
        {
            // Runs even if the tap handler or the dismissal throws, so this flow does not leave
            // IsBusy set.
            _viewModel.IsBusy = false;
        }
    }
    /// <summary>
    /// delete report using bottom sheet
    /// </summary>
    /// <returns></returns>
    async Task DeleteReport_Clicked()
    {
        _viewModel.IsBusy = true;
        try
        {
            await DeleteReport_Tapped();
            await bottomSheet.DismissAsync();
        }
        finally
        {
            _viewModel.IsBusy = false;
        }
    }
    #endregion

    #region Utility
    void UpdateTemplateExceptions()
    {
        // Creation is enabled by default, and any draft or returned report switches to the add
        // icon and disables it. For example, 0 drafts and 1 returned report give IsAddReport true
        // and EnableCreateNewReport false. With neither, IsAddReport keeps its previous value.
        _viewModel.EnableCreateNewReport = true;
        // update IsAddReport icon when user have any draft or return
        if (_viewModel.DraftReports.Count != 0 || _viewModel.ReturnReports.Count != 0)
        {
            _viewModel.IsAddReport = true;
            _viewModel.EnableCreateNewReport = false;
        }
    }
    void SetupCollection()
    {

        // setup collection
        _viewModel.ReportsImageHandle();

        // Copies only the items present now, so later changes to the view model's list do not
        // appear here, and writing the field directly raises no change notification.
        _reports = new ObservableCollection<(ExpenseReport, bool)>(_viewModel.Reports);
        NOReports.IsVisible = false;

        // An anonymous object reads each value once, so bindings against it see a snapshot rather
        // than live view-model properties.
        this.BindingContext = new
        {
            Reports,
            reportsListView.NoViewModeTemplate,
            _viewModel.EnableCreateNewReport,
            _viewModel.DraftReports,
            _viewModel.NoReportsData,
            _viewModel.ReturnReports,
            _viewModel.IsAddReport,
            _viewModel.Text
        };
    }
    void Check4Report()
    {
        // make sure you have an report
        if (this._reports.Count != 0)
        {
            // Reports exist, so the empty-state view is cleared.
            NOReports.RemoveAllItems();
        }
        else
        {
            _reports.Clear();
            NOReports.FontIconSourceIv2 = _viewModel.IconAddReport;
            _viewModel.NoReportsData.HeadingLoc = _viewModel.Heading;
            _viewModel.NoReportsData.OptionalLoc = _viewModel.Text;
            _viewModel.NoReportsData.CtaText = _viewModel.CtaText;
            NOReports.Data = _viewModel.NoReportsData;
            // Screen readers hear the heading, the optional text and the call to action as one
            // phrase, in the form "heading text, cta".
            NOReports.SetScreenReaderText(this,
                $"{_viewModel.NoReportsData.HeadingLoc} {_viewModel.NoReportsData.OptionalLoc}, {_viewModel.NoReportsData.CtaText}");
        }
    }
    #endregion
}
