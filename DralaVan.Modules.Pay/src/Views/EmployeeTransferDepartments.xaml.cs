/*
 * Builds the transfer page in code: two headers, then a scrolling column holding a loading/retry
 * panel, the employee name and two bound item lists. Each header and list is shown or hidden by a
 * view-model flag, and the loading panel's visibility is bound to
 * HasTransferDepartmentOrLaborCodes through InverseBoolConverter.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Controls;
using PayExtensions = DralaVan.Modules.Pay.Extensions;
using SharedExtensions = DralaVan.Shared.Extensions;

namespace DralaVan.Modules.Pay.Views
{
    public partial class EmployeeTransferDepartments : ContentPage
    {
        private EmployeeTransferDepartments vwEmployeeTransferDepartments;
        private StackLayout lvTransferDepartment;
        private StackLayout lvTransferLaborCodes;

        public EmployeeTransferDepartments(DralaVan.Modules.Pay.ViewModels.EmployeeTransferDepartmentsViewModel viewModel)
        {
            InitializeComponent();
            // Set after InitializeComponent so the bindings created there resolve against this
            // view model.
            BindingContext = viewModel;
        }

        [MemberNotNull(nameof(vwEmployeeTransferDepartments))]
        [MemberNotNull(nameof(lvTransferDepartment))]
        [MemberNotNull(nameof(lvTransferLaborCodes))]
        private void InitializeComponent()
        {
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);

            nameScope.RegisterName("vwEmployeeTransferDepartments", this);
            if (StyleId == null)
            {
                StyleId = "vwEmployeeTransferDepartments";
            }

            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, true);

            var rootLayout = new StackLayout
            {
                AutomationId = "lvTransferDepartments",
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            AutomationProperties.SetIsInAccessibleTree(rootLayout, false);
            rootLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));

            var departmentsHeader = new PageHeader();
            departmentsHeader.SetValue(PageHeader.PageTitleProperty, Translate(new SharedExtensions.TranslateResourceExtension { Text = "TransferDepartment" }));
            departmentsHeader.SetValue(PageHeader.HasBackButtonProperty, "True");
            departmentsHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTransferDepartments"));
            rootLayout.Children.Add(departmentsHeader);

            var laborCodesHeader = new PageHeader();
            laborCodesHeader.SetValue(PageHeader.PageTitleProperty, Translate(new SharedExtensions.TranslateResourceExtension { Text = "TransferLaborCodes" }));
            laborCodesHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTransferLaborCodes"));
            laborCodesHeader.SetValue(PageHeader.HasBackButtonProperty, "True");
            rootLayout.Children.Add(laborCodesHeader);

            var mainScrollView = new ScrollView
            {
                AutomationId = "mainScrollView",
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            mainScrollView.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));

            var mainStackLayout = new StackLayout
            {
                AutomationId = "mainStackLayout",
                Orientation = StackOrientation.Vertical
            };

            var loadingLayout = new StackLayout
            {
                Padding = new Thickness(0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill
            };
            loadingLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("Gray100"));
            loadingLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTransferDepartmentOrLaborCodes", converter: GetResource("InverseBoolConverter") as IValueConverter));

            var retryLoadingView = new RetryLoadingView
            {
                AutomationId = "RefreshObj"
            };
            retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate(new PayExtensions.TranslateResourceExtension { Text = "PayrateRefreshError" }));
            retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate(new PayExtensions.TranslateResourceExtension { Text = "LoadingPayrates" }));
            retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate(new PayExtensions.TranslateResourceExtension { Text = "PayRatesNotAvailableHeader" }));
            retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
            loadingLayout.Children.Add(retryLoadingView);
            mainStackLayout.Children.Add(loadingLayout);

            var employeeLayout = new StackLayout
            {
                Padding = new Thickness(8)
            };
            employeeLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("Gray100"));

            var employeeNameLabel = new Label
            {
                Margin = new Thickness(16, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Start
            };
            employeeNameLabel.SetBinding(Label.TextProperty, new Binding("EmployeeName"));
            employeeNameLabel.SetValue(VisualElement.StyleProperty, GetResource("H5"));
            employeeLayout.Children.Add(employeeNameLabel);
            mainStackLayout.Children.Add(employeeLayout);

            var transferDepartmentLayout = new StackLayout();
            nameScope.RegisterName("lvTransferDepartment", transferDepartmentLayout);
            if (transferDepartmentLayout.StyleId == null)
            {
                transferDepartmentLayout.StyleId = "lvTransferDepartment";
            }
            transferDepartmentLayout.Margin = new Thickness(0);
            transferDepartmentLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTransferDepartments"));
            transferDepartmentLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));
            transferDepartmentLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("RateTransferDepartments"));
            transferDepartmentLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            transferDepartmentLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            BindableLayout.SetItemTemplate(transferDepartmentLayout, new DataTemplate(LoadDataTemplate));
            mainStackLayout.Children.Add(transferDepartmentLayout);

            var transferLaborCodesLayout = new StackLayout();
            nameScope.RegisterName("lvTransferLaborCodes", transferLaborCodesLayout);
            if (transferLaborCodesLayout.StyleId == null)
            {
                transferLaborCodesLayout.StyleId = "lvTransferLaborCodes";
            }
            transferLaborCodesLayout.Margin = new Thickness(0);
            transferLaborCodesLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTransferLaborCodes"));
            transferLaborCodesLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));
            transferLaborCodesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("RateTransferLaborCodes"));
            transferLaborCodesLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            transferLaborCodesLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            BindableLayout.SetItemTemplate(transferLaborCodesLayout, new DataTemplate(LoadDataTemplate));
            mainStackLayout.Children.Add(transferLaborCodesLayout);

            mainScrollView.Content = mainStackLayout;
            rootLayout.Children.Add(mainScrollView);

            vwEmployeeTransferDepartments = this;
            lvTransferDepartment = transferDepartmentLayout;
            lvTransferLaborCodes = transferLaborCodesLayout;

            Content = rootLayout;
        }

        private static object Translate(IMarkupExtension extension)
        {
            return extension.ProvideValue(null);
        }

        private object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // Page resources are checked first and the application's second, and a key found in
            // neither yields null.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
