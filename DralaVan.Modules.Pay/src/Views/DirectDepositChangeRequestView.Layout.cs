/*
 * Builds the direct deposit change request page in code: a header, a scrolling area, and OK and
 * cancel buttons. The scrolling area has three panels. The loading panel shows while
 * HasUpdateRequestDetails is false, and the workflow panel shows while IsWorkflowInProgress is
 * true. The details panel lists the request fields and the changed-field rows from
 * PendingRequestDetails. The details panel and the buttons share one visibility rule. Colors,
 * styles and text come from application resources and translation keys through the static helpers.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Pay.Extensions;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Pay.Views
{
	public partial class DirectDepositChangeRequestView : ContentPage
	{
	private StackLayout UpdateRequestDeatilsInformationList;

		[System.Diagnostics.CodeAnalysis.MemberNotNull("UpdateRequestDeatilsInformationList")]
		private void InitializeComponent()
		{
			var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
			NameScope.SetNameScope(this, nameScope);

			SetValue(BackgroundColorProperty, (Color)Resource("Gray100"));
			Shell.SetNavBarIsVisible(this, false);
			Shell.SetTabBarIsVisible(this, true);

			var rootLayout = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			// Page header
			var headerLayout = new StackLayout { Spacing = 0 };
			var pageHeader = new PageHeader();
			pageHeader.SetValue(PageHeader.PageTitleProperty, Translate("DirectDepositChangeRequest"));
			headerLayout.Children.Add(pageHeader);
			rootLayout.Children.Add(headerLayout);

			var scrollView = new ScrollView
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalScrollBarVisibility = ScrollBarVisibility.Never
			};

			var mainStackLayout = new StackLayout
			{
				AutomationId = "mainStackLayout",
				Orientation = StackOrientation.Vertical
			};

			// Loading / no data state
			var loadingLayout = new StackLayout
			{
				Padding = new Thickness(0),
				BackgroundColor = (Color)Resource("Gray100"),
				HorizontalOptions = LayoutOptions.Fill,
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			loadingLayout.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("HasUpdateRequestDetails", converter: (IValueConverter)Resource("InverseBoolConverter")));
			var retryLoadingView = new RetryLoadingView { AutomationId = "RefreshObj" };
			retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("ChangeRequestRefreshError"));
			retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingChangeRequestDetails"));
			retryLoadingView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("ChangeRequestNotAvailableHeader"));
			retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("ChangeRequestDetailsNotAvailableDetail"));
			retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
			loadingLayout.Children.Add(retryLoadingView);
			mainStackLayout.Children.Add(loadingLayout);

			// Workflow in progress state
			var workflowLayout = new StackLayout
			{
				Padding = new Thickness(0),
				BackgroundColor = (Color)Resource("Gray100"),
				HorizontalOptions = LayoutOptions.Fill,
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			workflowLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsWorkflowInProgress"));
			var workflowRetryView = new RetryLoadingView { AutomationId = "RefreshObj" };
			workflowRetryView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("WorkFLowInprogressErrorHeader"));
			workflowRetryView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("WorkFlowInprogressErrorDetail"));
			workflowRetryView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("WorkflowRefreshObj"));
			workflowLayout.Children.Add(workflowRetryView);
			mainStackLayout.Children.Add(workflowLayout);

			// Request details
			var detailsPageLayout = new StackLayout
			{
				Padding = new Thickness(0),
				AutomationId = "slUpdateRequestDetailsPage",
				BackgroundColor = (Color)Resource("White"),
				Orientation = StackOrientation.Vertical
			};
			detailsPageLayout.SetBinding(VisualElement.IsVisibleProperty, CreateDetailsVisibleBinding());

			var requestDetailsLayout = new StackLayout
			{
				Padding = new Thickness(24, 10),
				AutomationId = "slRequestDetails",
				BackgroundColor = (Color)Resource("Gray100")
			};
			var requestDetailsLabel = new Label
			{
				AutomationId = "lblRequestDetails",
				HorizontalOptions = LayoutOptions.Start,
				Style = (Style)Resource("H5"),
				VerticalOptions = LayoutOptions.Center
			};
			requestDetailsLabel.SetValue(Label.TextProperty, Translate("RequestDetails"));
			requestDetailsLayout.Children.Add(requestDetailsLabel);
			detailsPageLayout.Children.Add(requestDetailsLayout);

			var requestDetailsInfoLayout = new StackLayout
			{
				Margin = new Thickness(24, 10),
				Padding = new Thickness(0),
				AutomationId = "slRequestDetailsInfo",
				BackgroundColor = (Color)Resource("White"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 29,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			var employeeLayout = new StackLayout { AutomationId = "slEmployee", Spacing = 11 };
			employeeLayout.Children.Add(CreateTranslatedLabel("H5", "Employee"));
			employeeLayout.Children.Add(CreateBoundLabel("Body_Regular", "EmployeeName"));
			requestDetailsInfoLayout.Children.Add(employeeLayout);

			var requestDateTimeLayout = new StackLayout { AutomationId = "slRequestDateTime", Spacing = 11 };
			requestDateTimeLayout.Children.Add(CreateTranslatedLabel("H5", "RequestDateTime"));
			requestDateTimeLayout.Children.Add(CreateBoundLabel("Body_Regular", "UpdateRequestDetails.DateTimeFormatted"));
			requestDetailsInfoLayout.Children.Add(requestDateTimeLayout);

			var workflowDescriptionLayout = new StackLayout { AutomationId = "slRequestWorkflowDescription", Spacing = 11 };
			workflowDescriptionLayout.Children.Add(CreateBoundLabel("H5", "UpdateRequestDetails.WorkflowName"));
			workflowDescriptionLayout.Children.Add(CreateBoundLabel("Body_Regular", "UpdateRequestDetails.SubjectDescriptivePrefix"));
			requestDetailsInfoLayout.Children.Add(workflowDescriptionLayout);

			var approvalStatusLayout = new StackLayout { AutomationId = "slApprovalStatus", Spacing = 11 };
			approvalStatusLayout.Children.Add(CreateTranslatedLabel("H5", "ApprovalStatus"));
			approvalStatusLayout.Children.Add(CreateBoundLabel("Body_Regular", "ApproverStatus"));
			requestDetailsInfoLayout.Children.Add(approvalStatusLayout);

			detailsPageLayout.Children.Add(requestDetailsInfoLayout);

			// Changed fields list
			var informationList = new StackLayout
			{
				Padding = new Thickness(0, 5, 0, 20),
				AutomationId = "slDDStatuslayout",
				BackgroundColor = (Color)Resource("Gray100"),
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			nameScope.RegisterName("UpdateRequestDeatilsInformationList", informationList);
			if (informationList.StyleId == null)
			{
				informationList.StyleId = "UpdateRequestDeatilsInformationList";
			}
			UpdateRequestDeatilsInformationList = informationList;
			informationList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("PendingRequestDetails"));
			BindableLayout.SetItemTemplate(informationList, new DataTemplate(new ChangedFieldRowTemplate().LoadDataTemplate));
			detailsPageLayout.Children.Add(informationList);

			mainStackLayout.Children.Add(detailsPageLayout);
			scrollView.Content = mainStackLayout;
			rootLayout.Children.Add(scrollView);

			// Actions
			var actionsLayout = new StackLayout
			{
				Margin = new Thickness(24, 20, 24, 10),
				BackgroundColor = (Color)Resource("Gray100"),
				Orientation = StackOrientation.Vertical
			};
			actionsLayout.SetBinding(VisualElement.IsVisibleProperty, CreateDetailsVisibleBinding());

			var okButton = new Button
			{
				AutomationId = "btnOKAction",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Style = (Style)Resource("Go_Action")
			};
			okButton.SetBinding(Button.CommandProperty, new Binding("OkRequestCommand"));
			okButton.SetValue(Button.TextProperty, Translate("OKRequest"));
			actionsLayout.Children.Add(okButton);

			var cancelButton = new Button
			{
				Margin = new Thickness(0, 10, 0, 0),
				AutomationId = "btnDeleteRequestAction",
				BorderWidth = 1
			};
			cancelButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("HasDDReadWrite"));
			cancelButton.Style = (Style)Resource("SecondaryButton");
			cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelChangeRequestCommand"));
			cancelButton.SetValue(Button.TextProperty, Translate("CancelRequest"));
			actionsLayout.Children.Add(cancelButton);

			rootLayout.Children.Add(actionsLayout);

			Content = rootLayout;
		}

		/// <summary>
		/// Feeds HasUpdateRequestDetails and the inverted IsWorkflowInProgress into
		/// AllTrueMultiConverter, so details show only when both inputs are true.
		/// </summary>
		private static MultiBinding CreateDetailsVisibleBinding()
		{
			return new MultiBinding
			{
				Converter = (IMultiValueConverter)Resource("AllTrueMultiConverter"),
				Bindings =
				{
					new Binding("HasUpdateRequestDetails"),
					new Binding("IsWorkflowInProgress", converter: (IValueConverter)Resource("InverseBoolConverter"))
				}
			};
		}

		private static Label CreateTranslatedLabel(string styleKey, string textKey)
		{
			var label = new Label
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Style = (Style)Resource(styleKey),
				VerticalOptions = LayoutOptions.Start
			};
			label.SetValue(Label.TextProperty, Translate(textKey));
			return label;
		}

		private static Label CreateBoundLabel(string styleKey, string path)
		{
			var label = new Label
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Style = (Style)Resource(styleKey),
				VerticalOptions = LayoutOptions.Start
			};
			label.SetBinding(Label.TextProperty, new Binding(path));
			return label;
		}

		private static object Resource(string key)
		{
			// Returns null when there is no current application or the key is missing, so the
			// callers' casts yield null instead of throwing.
			return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
		}

		private static object Translate(string key)
		{
			// Calls the translation extension directly with a null service provider and returns
			// the text it provides for the key.
			return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
		}
	}
}
