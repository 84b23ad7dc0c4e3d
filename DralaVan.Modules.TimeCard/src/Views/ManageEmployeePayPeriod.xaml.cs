/*
 * Builds the pay-period page in code and binds its controls by property name to a resolved view
 * model.
 */
using DralaVan.Shared.Helpers;
using DralaVan.Modules.TimeCard.ViewModels;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.TimeCard.Views;

public partial class ManageEmployeePayPeriod : ContentPage
{
	public ManageEmployeePayPeriod()
	{
		InitializeComponent();
		BindingContext = ResolveServiceHelper.GetService<ManageEmployeePayPeriodViewModel>();
	}

	/// <summary>
	/// The scroll view binds back to the page's own context, so the content below it doesn't
	/// inherit the refresh view's RefreshObj context.
	/// </summary>
	private void InitializeComponent()
	{
		var pageLayout = new Grid();
		pageLayout.SetBinding(IsVisibleProperty, "HasPayPeriodData");

		var refreshView = new RefreshView();
		refreshView.SetBinding(BindingContextProperty, "RefreshObj");
		refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing");
		refreshView.SetBinding(RefreshView.CommandProperty, "RefreshCommand");

		var scrollView = new ScrollView();
		scrollView.SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: this));

		var contentLayout = new VerticalStackLayout();
		contentLayout.SetBinding(IsVisibleProperty, "HasPayPeriodData");

		var employeeNameLabel = new Label();
		employeeNameLabel.SetBinding(Label.TextProperty, "EmployeeName");

		var payPeriodLabel = new Label();
		payPeriodLabel.SetBinding(Label.TextProperty, "PayPeriodLabel");

		var periodEndsLabel = new Label();
		periodEndsLabel.SetBinding(Label.TextProperty, "ThisPeriodEndsInDays");

		var payPeriodDatesLabel = new Label();
		payPeriodDatesLabel.SetBinding(Label.TextProperty, "PayPeriodDatesText");

		var daysLayout = new VerticalStackLayout();
		daysLayout.SetBinding(BindableLayout.ItemsSourceProperty, "PayPeriodDailyData.Days");
		BindableLayout.SetItemTemplate(daysLayout, CreateDayHoursTemplate());

		var totalScheduledHoursLabel = new Label();
		totalScheduledHoursLabel.SetBinding(Label.TextProperty, "PayPeriodDailyData.TotalScheduledHoursFormatted");

		var earningCodeHoursLayout = new VerticalStackLayout();
		earningCodeHoursLayout.SetBinding(BindableLayout.ItemsSourceProperty, "PayPeriodDailyData.TotalHoursByEarningCode");
		BindableLayout.SetItemTemplate(earningCodeHoursLayout, CreateWorkedHourTemplate());

		var totalWorkedHoursLabel = new Label();
		totalWorkedHoursLabel.SetBinding(Label.TextProperty, "PayPeriodDailyData.TotalWorkedHoursFormatted");

		var criticalExceptionLayout = new VerticalStackLayout();
		criticalExceptionLayout.SetBinding(IsVisibleProperty, "IsCriticalExceptionMessageVisible");

		var employeeFirstNameLabel = new Label();
		employeeFirstNameLabel.SetBinding(Label.TextProperty, "EmployeeInfo.FirstName");
		criticalExceptionLayout.Children.Add(employeeFirstNameLabel);

		var pendingPTOMessageLabel = new Label();
		pendingPTOMessageLabel.SetBinding(IsVisibleProperty, "IsPendingPTOMessageVisible");
		pendingPTOMessageLabel.SetBinding(Label.TextProperty, "PendingPTOMessage");

		var ptoListLayout = new VerticalStackLayout();
		ptoListLayout.SetBinding(BindableLayout.ItemsSourceProperty, "PTOList");
		ptoListLayout.SetBinding(IsVisibleProperty, "IsPendingPTOMessageVisible");

		var submitApprovalButton = new Button();
		submitApprovalButton.SetBinding(Button.CommandProperty, "SubmitTimeCardApprovalCommand");
		submitApprovalButton.SetBinding(IsEnabledProperty, "IsTimeCardApprovalEnabled");

		var approvalTextLabel = new Label();
		approvalTextLabel.SetBinding(IsVisibleProperty, "TimeCardApprovalPostDetailsData.IsFormattedApprovedStringVisibile");
		approvalTextLabel.SetBinding(Label.TextProperty, "TimeCardApprovalPostDetailsData.FormattedApprovalText");

		var approvalHistoryLayout = new VerticalStackLayout();
		approvalHistoryLayout.SetBinding(BindableLayout.ItemsSourceProperty, "TimeCardApprovalHistory");

		contentLayout.Children.Add(employeeNameLabel);
		contentLayout.Children.Add(payPeriodLabel);
		contentLayout.Children.Add(periodEndsLabel);
		contentLayout.Children.Add(payPeriodDatesLabel);
		contentLayout.Children.Add(daysLayout);
		contentLayout.Children.Add(totalScheduledHoursLabel);
		contentLayout.Children.Add(earningCodeHoursLayout);
		contentLayout.Children.Add(totalWorkedHoursLabel);
		contentLayout.Children.Add(criticalExceptionLayout);
		contentLayout.Children.Add(pendingPTOMessageLabel);
		contentLayout.Children.Add(ptoListLayout);
		contentLayout.Children.Add(submitApprovalButton);
		contentLayout.Children.Add(approvalTextLabel);
		contentLayout.Children.Add(approvalHistoryLayout);

		scrollView.Content = contentLayout;
		refreshView.Content = scrollView;
		pageLayout.Children.Add(refreshView);

		Content = pageLayout;
	}
}
