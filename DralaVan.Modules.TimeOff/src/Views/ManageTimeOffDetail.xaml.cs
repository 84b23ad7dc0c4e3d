/*
 * Builds, in code, the details section of the page that shows one time-off request being managed.
 * Every control binds by a property-path string to the page's BindingContext, which must be a
 * ManageTimeOffDetailViewModel. Fields of the request itself are reached through DetailsPath into
 * the view model's ManageTimeOffRequestDetails object. Which blocks appear is decided entirely by
 * bound boolean flags.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Services;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.TimeOff.Helpers;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.ViewModels;

namespace DralaVan.Modules.TimeOff.Views
{
    public partial class ManageTimeOffDetail : ContentPage
    {
        /// <summary>
        /// Returns a dotted binding path into the nested details object; for example,
        /// "EmployeeName" becomes "ManageTimeOffRequestDetails.EmployeeName".
        /// </summary>
        private static string DetailsPath(string property)
        {
            return $"{nameof(ManageTimeOffDetailViewModel.ManageTimeOffRequestDetails)}.{property}";
        }

        /// <summary>
        /// The tree is pageLayout, then refreshView, then detailsLayout. Both the outer and inner
        /// layouts bind IsVisible to HasManageTimeOffDetailsData, so the section stays hidden while
        /// there is no data.
        /// </summary>
        private View CreateRequestDetailsSection()
        {
            var pageLayout = new VerticalStackLayout();
            pageLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(ManageTimeOffDetailViewModel.HasManageTimeOffDetailsData));

            var refreshView = new RefreshView();
            // Pulling to refresh loads the details again, then puts the refresh spinner away.
            refreshView.Command = new AsyncRelayCommand(async () =>
            {
                // The cast requires BindingContext to already be a ManageTimeOffDetailViewModel by
                // the time the user pulls to refresh.
                await ((ManageTimeOffDetailViewModel)BindingContext).LoadDetailsAsync();
                refreshView.IsRefreshing = false;
            });
            refreshView.SetBinding(RefreshView.CommandParameterProperty, nameof(ManageTimeOffDetailViewModel.RefreshObj));

            var detailsLayout = new VerticalStackLayout();
            detailsLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(ManageTimeOffDetailViewModel.HasManageTimeOffDetailsData));

            // Each of the five status flags gets its own row, and a row is shown only while its
            // flag is true. All five rows display the same StatusUpdateDate.
            detailsLayout.Children.Add(CreateStatusRow(nameof(TimeOffRequestDetails.IsStatusApprovedManually)));
            detailsLayout.Children.Add(CreateStatusRow(nameof(TimeOffRequestDetails.IsStatusAutoApproved)));
            detailsLayout.Children.Add(CreateStatusRow(nameof(TimeOffRequestDetails.IsStatusDeniedManually)));
            detailsLayout.Children.Add(CreateStatusRow(nameof(TimeOffRequestDetails.IsStatusAutoDenied)));
            detailsLayout.Children.Add(CreateStatusRow(nameof(TimeOffRequestDetails.IsStatusCanceled)));

            var scheduleClashLayout = new VerticalStackLayout();
            // HasScheduleClash is read straight from the view model, not through DetailsPath,
            // unlike the no-status flag below.
            scheduleClashLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(ManageTimeOffDetailViewModel.HasScheduleClash));
            detailsLayout.Children.Add(scheduleClashLayout);

            var noStatusLayout = new VerticalStackLayout();
            noStatusLayout.SetBinding(VisualElement.IsVisibleProperty, DetailsPath(nameof(TimeOffRequestDetails.IsStatusNoneOftheAbove)));
            detailsLayout.Children.Add(noStatusLayout);

            var backButton = new Button();
            // The back button has only its command bound here; what going back does is decided by
            // the view model's GoBackCommand.
            backButton.SetBinding(Button.CommandProperty, nameof(ManageTimeOffDetailViewModel.GoBackCommand));
            detailsLayout.Children.Add(backButton);

            // The overlap block appears when HasOverlappingTimeOff is true and shows OverlapText.
            // Its "view breakdown" link row is shown only when HasMultipleDates is true, and
            // tapping that row runs NavigateToOverlapCommand.
            var overlapLayout = new VerticalStackLayout();
            overlapLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(ManageTimeOffDetailViewModel.HasOverlappingTimeOff));
            var overlapLabel = new Label();
            overlapLabel.SetBinding(Label.TextProperty, nameof(ManageTimeOffDetailViewModel.OverlapText));
            overlapLayout.Children.Add(overlapLabel);
            var overlapLinkLayout = new HorizontalStackLayout();
            overlapLinkLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(ManageTimeOffDetailViewModel.HasMultipleDates));
            var overlapTap = new TapGestureRecognizer();
            overlapTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ManageTimeOffDetailViewModel.NavigateToOverlapCommand));
            overlapLinkLayout.GestureRecognizers.Add(overlapTap);
            // This text is looked up once from TextHelper when the view is built and is not bound,
            // so it does not follow later data changes.
            overlapLinkLayout.Children.Add(new Label { Text = TextHelper.GetText("lblViewBreakdown") });
            overlapLayout.Children.Add(overlapLinkLayout);
            detailsLayout.Children.Add(overlapLayout);

            var employeeNameLabel = new Label();
            employeeNameLabel.SetBinding(Label.TextProperty, DetailsPath(nameof(TimeOffRequestDetails.EmployeeName)));
            detailsLayout.Children.Add(employeeNameLabel);

            var benefitCodeLabel = new Label();
            benefitCodeLabel.SetBinding(Label.TextProperty, DetailsPath(nameof(TimeOffRequestDetails.BenefitCodeFormatted)));
            detailsLayout.Children.Add(benefitCodeLabel);

            var daysView = new CollectionView();
            // The DataTemplate calls CreateDayItem to build each row, and each row's binding
            // context is one element of Days.
            daysView.SetBinding(ItemsView.ItemsSourceProperty, DetailsPath(nameof(TimeOffRequestDetails.Days)));
            daysView.ItemTemplate = new DataTemplate(CreateDayItem);
            detailsLayout.Children.Add(daysView);

            var totalHoursLabel = new Label();
            totalHoursLabel.SetBinding(Label.TextProperty, DetailsPath(nameof(TimeOffRequestDetails.TotalHoursFormatted)));
            detailsLayout.Children.Add(totalHoursLabel);

            var pendingBalanceLayout = new VerticalStackLayout();
            // The available and new hour balances appear only while the request is pending.
            pendingBalanceLayout.SetBinding(VisualElement.IsVisibleProperty, DetailsPath(nameof(TimeOffRequestDetails.IsStatusPending)));
            var availableHoursLabel = new Label();
            availableHoursLabel.SetBinding(Label.TextProperty, DetailsPath(nameof(TimeOffRequestDetails.AvailableHoursFormatted)));
            pendingBalanceLayout.Children.Add(availableHoursLabel);
            var newHoursLabel = new Label();
            newHoursLabel.SetBinding(Label.TextProperty, DetailsPath(nameof(TimeOffRequestDetails.NewHoursFormatted)));
            pendingBalanceLayout.Children.Add(newHoursLabel);
            detailsLayout.Children.Add(pendingBalanceLayout);

            // Placing detailsLayout inside the RefreshView lets the pull gesture cover the whole
            // details area.
            refreshView.Content = detailsLayout;
            pageLayout.Children.Add(refreshView);
            return pageLayout;
        }

        /// <summary>
        /// Builds one status row. It is visible while the given status flag on the details object
        /// is true and shows the status update date.
        /// </summary>
        private static View CreateStatusRow(string statusProperty)
        {
            var statusLayout = new VerticalStackLayout();
            statusLayout.SetBinding(VisualElement.IsVisibleProperty, DetailsPath(statusProperty));

            var updateDateLabel = new Label();
            // This path has no details prefix, so it resolves against the view model that the row
            // inherits as its binding context.
            updateDateLabel.SetBinding(Label.TextProperty, nameof(ManageTimeOffDetailViewModel.StatusUpdateDate));
            statusLayout.Children.Add(updateDateLabel);

            return statusLayout;
        }
    }
}
