/*
 * Builds this page's layout in code rather than XAML. A loading and retry panel shows while
 * HasUpdateRequestDetails is false, and a details panel shows while it is true. The details panel
 * holds caption/value rows, a templated list of PendingRequestDetails, and OK and Delete buttons
 * bound to view-model commands.
 */
using DralaVan.Modules.Pay.Extensions;
using DralaVan.Shared.Controls;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    public partial class UpdateRequestView : global::Xamarin.Forms.ContentPage
    {
        private void InitializeComponent()
        {
            ViewModelLocator.SetAutowireViewModel(this, true);
            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetHasNavigationBar(this, true);
            SetValue(global::Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            var header = new PageHeader
            {
                PageTitle = Translate("UpdateRequest")
            };
            NavigationPage.SetTitleView(this, header);

            var scrollView = new ScrollView
            {
                AutomationId = "mainScrollView",
                BackgroundColor = (Color)FindResource("White")
            };

            var mainStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                AutomationId = "mainStackLayout"
            };

            var loadingLayout = new StackLayout
            {
                Padding = new Thickness(0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = (Color)FindResource("Gray100")
            };
            loadingLayout.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("HasUpdateRequestDetails", converter: (IValueConverter)FindResource("InverseBoolConverter")));

            var retryLoadingView = new RetryLoadingView
            {
                AutomationId = "RefreshObj",
                ErrorText = Translate("UpdateRequestRefreshError"),
                LoadingText = Translate("LoadingUpdateRequestDetails"),
                NoDataHeaderText = Translate("UpdateRequestNotAvailableHeader"),
                NoDataText = Translate("UpdateRequestDetailsNotAvailableDetail")
            };
            retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, "RefreshObj");
            loadingLayout.Children.Add(retryLoadingView);
            mainStack.Children.Add(loadingLayout);

            var detailsPage = new StackLayout
            {
                AutomationId = "slUpdateRequestDetailsPage",
                Orientation = StackOrientation.Vertical,
                BackgroundColor = (Color)FindResource("White"),
                Padding = new Thickness(0)
            };
            detailsPage.SetBinding(VisualElement.IsVisibleProperty, "HasUpdateRequestDetails");

            var requestDetailsHeader = new StackLayout
            {
                Padding = new Thickness(24, 10),
                BackgroundColor = (Color)FindResource("Gray200"),
                AutomationId = "slRequestDetails"
            };
            requestDetailsHeader.Children.Add(new Label
            {
                AutomationId = "lblRequestDetails",
                Style = (Style)FindResource("Body_Regular"),
                Text = Translate("RequestDetails"),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            });
            detailsPage.Children.Add(requestDetailsHeader);

            var requestDetailsInfo = new StackLayout
            {
                AutomationId = "slRequestDetailsInfo",
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0),
                Spacing = 25,
                Margin = new Thickness(24, 10),
                BackgroundColor = (Color)FindResource("White")
            };
            requestDetailsInfo.Children.Add(CreateDetailRow("slTax", "Tax", "TaxType"));
            requestDetailsInfo.Children.Add(CreateDetailRow("slEmployee", "Employee", "EmployeeName"));
            requestDetailsInfo.Children.Add(CreateDetailRow("slRequestDateTime", "RequestDateTime", "UpdateRequestDetails.DateTimeFormatted"));
            requestDetailsInfo.Children.Add(CreateDetailRow("slApprovalStatus", "ApprovalStatus", "ApproverStatus"));
            detailsPage.Children.Add(requestDetailsInfo);

            UpdateRequestDeatilsInformationList = new StackLayout
            {
                AutomationId = "slFillingStatuslayout",
                BackgroundColor = (Color)FindResource("Gray200"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 5, 0, 20)
            };
            UpdateRequestDeatilsInformationList.SetBinding(BindableLayout.ItemsSourceProperty, "PendingRequestDetails");
            BindableLayout.SetItemTemplate(UpdateRequestDeatilsInformationList, new DataTemplate(LoadPendingRequestTemplate));
            detailsPage.Children.Add(UpdateRequestDeatilsInformationList);

            var actions = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(24, 20, 24, 10)
            };

            var okButton = new Button
            {
                AutomationId = "btnOKAction",
                Style = (Style)FindResource("Go_Action"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Translate("OKRequest")
            };
            okButton.SetBinding(Button.CommandProperty, "OkRequestCommand");
            actions.Children.Add(okButton);

            var deleteButton = new Button
            {
                AutomationId = "btnDeleteRequestAction",
                BorderWidth = 2,
                Margin = new Thickness(0, 10, 0, 0),
                Style = (Style)FindResource("No_Go_Action_White"),
                Text = Translate("DeleteRequest")
            };
            deleteButton.SetBinding(Button.CommandProperty, "DeleteRequestCommand");
            actions.Children.Add(deleteButton);

            detailsPage.Children.Add(actions);
            mainStack.Children.Add(detailsPage);

            scrollView.Content = mainStack;
            Content = scrollView;
        }

        /// <summary>
        /// The caption is translated once. The value binds to a path on the binding context, which
        /// may be nested, such as "UpdateRequestDetails.DateTimeFormatted".
        /// </summary>
        private StackLayout CreateDetailRow(string automationId, string captionKey, string valuePath)
        {
            var row = new StackLayout
            {
                AutomationId = automationId
            };

            row.Children.Add(new Label
            {
                Style = (Style)FindResource("Body_Regular"),
                Text = Translate(captionKey),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Start
            });

            var valueLabel = new Label
            {
                Style = (Style)FindResource("H5"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Start
            };
            valueLabel.SetBinding(Label.TextProperty, valuePath);
            row.Children.Add(valueLabel);

            return row;
        }

        private object FindResource(string key)
        {
            // The page's own resources win over application-wide ones with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            // Runs the XAML translate extension from code, with no service provider.
            return (string)((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
        }
    }
}
