/*
 * Builds the pay page's controls in code, binds them to a PayViewModel, and lets that view model
 * load its data when the page is navigated to.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Modules.Pay.Views
{
    public partial class Pay
    {
        private Pay vwPay;
        private Button btnAllPaystubs;
        private Button btnDirectDeposit;
        private Button btnTaxDocuments;
        private Button btnPaperlessOptions;
        private Button btnPayRates;
        private StackLayout lvPaystubs;

        private readonly DralaVan.Modules.Pay.ViewModels.PayViewModel _viewModel;

        public Pay(DralaVan.Modules.Pay.ViewModels.PayViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = _viewModel = viewModel;
        }

        protected override async void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);
            await _viewModel.OnNavigatedTo();
        }

        /// <summary>
        /// When HasDirectDeposit or CanViewTaxDocuments is false, data triggers widen the button
        /// beside the hidden one so it spans both grid columns.
        /// </summary>
        private void InitializeComponent()
        {
            object Resource(string key) => Application.Current.Resources[key];
            object Translate(string key) => ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)new DralaVan.Modules.Pay.Extensions.TranslateResourceExtension { Text = key }).ProvideValue(null);

            var rootLayout = new StackLayout();
            var pageHeader = new DralaVan.Shared.Controls.PageHeader();
            var scrollView = new ScrollView();
            var payLayout = new StackLayout();
            var nextPaydayLayout = new StackLayout();
            var nextPaydayLabel = new Label();
            var nextPaydayValueLabel = new Label();
            var actionsLayout = new StackLayout();
            var firstActionsGrid = new Grid();
            var secondActionsGrid = new Grid();
            var assistantLayout = new StackLayout();
            var assistantLink = new DralaVan.Shared.Controls.SparklesLink();
            var recentPaystubsGrid = new Grid();
            var recentPaystubsBackground = new BoxView();
            var recentPaystubsLabel = new Label();
            var payStatusLayout = new StackLayout();
            var payView = new DralaVan.Shared.Controls.RetryLoadingView();

            vwPay = this;
            NameScope.SetNameScope(this, new NameScope());
            NameScope.GetNameScope(this).RegisterName("vwPay", this);
            btnAllPaystubs = new Button();
            btnDirectDeposit = new Button();
            btnTaxDocuments = new Button();
            btnPaperlessOptions = new Button();
            btnPayRates = new Button();
            lvPaystubs = new StackLayout();

            this.SetValue(Element.AutomationIdProperty, "vwPay");
            this.SetValue(Shell.NavBarIsVisibleProperty, false);
            this.SetValue(Shell.TabBarIsVisibleProperty, true);
            this.StyleId = "vwPay";

            rootLayout.SetValue(StackBase.SpacingProperty, 0d);
            rootLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            pageHeader.SetValue(DralaVan.Shared.Controls.PageHeader.PageTitleProperty, Translate("Pay"));
            rootLayout.Children.Add(pageHeader);

            scrollView.SetValue(ScrollView.PaddingProperty, new Thickness(0));
            scrollView.SetValue(ScrollView.OrientationProperty, ScrollOrientation.Vertical);
            scrollView.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

            payLayout.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(0));
            payLayout.SetValue(Element.AutomationIdProperty, "slPay");
            payLayout.SetValue(VisualElement.BackgroundColorProperty, Resource("White"));
            payLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            payLayout.SetValue(StackBase.SpacingProperty, 0d);
            payLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

            nextPaydayLayout.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(0, 24, 0, 0));
            nextPaydayLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Fill);
            nextPaydayLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Vertical);
            nextPaydayLayout.SetValue(StackBase.SpacingProperty, 0d);
            nextPaydayLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.Fill);

            nextPaydayLabel.SetValue(Element.AutomationIdProperty, "lblNextpaydayOn");
            nextPaydayLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
            nextPaydayLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
            nextPaydayLabel.SetValue(Label.TextProperty, Translate("NextpaydayOn"));
            nextPaydayLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            nextPaydayLayout.Children.Add(nextPaydayLabel);

            nextPaydayValueLabel.SetValue(View.MarginProperty, new Thickness(0, 8, 0, 24));
            nextPaydayValueLabel.SetValue(Element.AutomationIdProperty, "lblNextpaydayOnValue");
            nextPaydayValueLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
            nextPaydayValueLabel.SetValue(VisualElement.StyleProperty, Resource("H1"));
            nextPaydayValueLabel.SetBinding(Label.TextProperty, new Binding("NextpaydayOn"));
            nextPaydayValueLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            nextPaydayLayout.Children.Add(nextPaydayValueLabel);

            actionsLayout.SetValue(View.MarginProperty, new Thickness(24, 0, 24, 16));
            actionsLayout.SetValue(StackBase.SpacingProperty, 8d);

            firstActionsGrid.SetValue(Grid.ColumnSpacingProperty, 8d);
            firstActionsGrid.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            firstActionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            firstActionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });

            btnAllPaystubs.SetValue(Grid.ColumnProperty, 0);
            btnAllPaystubs.SetValue(Element.AutomationIdProperty, "btnAllPaystubs");
            btnAllPaystubs.SetBinding(Button.CommandProperty, new Binding("ViewAllPaystubsCommand"));
            btnAllPaystubs.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            btnAllPaystubs.SetValue(VisualElement.StyleProperty, Resource("Go_Action"));
            btnAllPaystubs.SetValue(Button.TextProperty, Translate("AllPaystubs"));
            var noDirectDepositTrigger = new DataTrigger(typeof(Button));
            noDirectDepositTrigger.Binding = new Binding("HasDirectDeposit");
            noDirectDepositTrigger.Value = "false";
            noDirectDepositTrigger.Setters.Add(new Setter { Property = Grid.ColumnSpanProperty, Value = 2 });
            btnAllPaystubs.Triggers.Add(noDirectDepositTrigger);
            firstActionsGrid.Children.Add(btnAllPaystubs);

            btnDirectDeposit.SetValue(Grid.ColumnProperty, 1);
            btnDirectDeposit.SetValue(Element.AutomationIdProperty, "btnDirectDeposit");
            btnDirectDeposit.SetValue(Button.BorderWidthProperty, 2d);
            btnDirectDeposit.SetBinding(Button.CommandProperty, new Binding("NavigateDirectDepositCommand"));
            btnDirectDeposit.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            btnDirectDeposit.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDirectDeposit"));
            btnDirectDeposit.SetValue(VisualElement.StyleProperty, Resource("Go_Action_White"));
            btnDirectDeposit.SetValue(Button.TextProperty, Translate("DirectDeposit"));
            firstActionsGrid.Children.Add(btnDirectDeposit);
            actionsLayout.Children.Add(firstActionsGrid);

            secondActionsGrid.SetValue(Grid.ColumnSpacingProperty, 8d);
            secondActionsGrid.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            secondActionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            secondActionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });

            btnTaxDocuments.SetValue(Grid.ColumnProperty, 0);
            btnTaxDocuments.SetValue(Element.AutomationIdProperty, "btnTaxDocuments");
            btnTaxDocuments.SetValue(Button.BorderWidthProperty, 2d);
            btnTaxDocuments.SetBinding(Button.CommandProperty, new Binding("ViewTaxDocumentsCommand"));
            btnTaxDocuments.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            btnTaxDocuments.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanViewTaxDocuments"));
            btnTaxDocuments.SetValue(VisualElement.StyleProperty, Resource("Go_Action_White"));
            btnTaxDocuments.SetValue(Button.TextProperty, Translate("Taxes"));
            secondActionsGrid.Children.Add(btnTaxDocuments);

            btnPaperlessOptions.SetValue(Grid.ColumnProperty, 1);
            btnPaperlessOptions.SetValue(Element.AutomationIdProperty, "btnPaperlessDocuments");
            btnPaperlessOptions.SetValue(Button.BorderWidthProperty, 2d);
            btnPaperlessOptions.SetBinding(Button.CommandProperty, new Binding("PaperLessOptionsCommand"));
            btnPaperlessOptions.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            btnPaperlessOptions.SetValue(VisualElement.StyleProperty, Resource("Go_Action_White"));
            btnPaperlessOptions.SetValue(Button.TextProperty, Translate("PaperLessOptions"));
            var noTaxDocumentsTrigger = new DataTrigger(typeof(Button));
            noTaxDocumentsTrigger.Binding = new Binding("CanViewTaxDocuments");
            noTaxDocumentsTrigger.Value = "false";
            noTaxDocumentsTrigger.Setters.Add(new Setter { Property = Grid.ColumnSpanProperty, Value = 2 });
            noTaxDocumentsTrigger.Setters.Add(new Setter { Property = Grid.ColumnProperty, Value = 0 });
            btnPaperlessOptions.Triggers.Add(noTaxDocumentsTrigger);
            secondActionsGrid.Children.Add(btnPaperlessOptions);
            actionsLayout.Children.Add(secondActionsGrid);

            btnPayRates.SetValue(Element.AutomationIdProperty, "btnPayRateDetails");
            btnPayRates.SetValue(Button.BorderWidthProperty, 2d);
            btnPayRates.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasAccessToPayRates"));
            btnPayRates.SetBinding(Button.CommandProperty, new Binding("ViewPayRatesCommand"));
            btnPayRates.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            btnPayRates.SetValue(VisualElement.StyleProperty, Resource("Go_Action_White"));
            btnPayRates.SetValue(Button.TextProperty, Translate("MyPayDetails"));
            actionsLayout.Children.Add(btnPayRates);
            nextPaydayLayout.Children.Add(actionsLayout);
            payLayout.Children.Add(nextPaydayLayout);

            assistantLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsConversationalAssistantLinkVisible"));
            assistantLayout.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(0, 0, 0, 12));
            assistantLink.SetValue(DralaVan.Shared.Controls.SparklesLink.LinkTextProperty, Translate("ConversationalAssistantPayLinkText"));
            assistantLink.SetBinding(DralaVan.Shared.Controls.SparklesLink.ContextProperty, new Binding("ConversationalAssistantContext"));
            assistantLink.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
            assistantLink.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            assistantLayout.Children.Add(assistantLink);
            payLayout.Children.Add(assistantLayout);

            recentPaystubsGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasPay"));
            recentPaystubsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            recentPaystubsBackground.SetValue(VisualElement.BackgroundColorProperty, Resource("Gray100"));
            recentPaystubsBackground.SetValue(VisualElement.HeightRequestProperty, 35d);
            recentPaystubsBackground.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            recentPaystubsBackground.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            recentPaystubsGrid.Children.Add(recentPaystubsBackground);
            recentPaystubsLabel.SetValue(Grid.RowProperty, 0);
            recentPaystubsLabel.SetValue(View.MarginProperty, new Thickness(24, 6, 0, 0));
            recentPaystubsLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
            recentPaystubsLabel.SetValue(Label.TextProperty, Translate("RecentPayStubs"));
            recentPaystubsGrid.Children.Add(recentPaystubsLabel);
            payLayout.Children.Add(recentPaystubsGrid);

            payStatusLayout.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(0));
            payStatusLayout.SetValue(VisualElement.BackgroundColorProperty, Resource("Gray100"));
            payStatusLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            payStatusLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasPay", converter: (IValueConverter)Resource("InverseBoolConverter")));
            payStatusLayout.SetValue(StackBase.SpacingProperty, 0d);
            payStatusLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

            payView.SetValue(Element.AutomationIdProperty, "RefreshObj");
            payView.SetValue(DralaVan.Shared.Controls.RetryLoadingView.ErrorTextProperty, Translate("PayRefreshError"));
            payView.SetValue(DralaVan.Shared.Controls.RetryLoadingView.LoadingTextProperty, Translate("LoadingPay"));
            payView.SetValue(DralaVan.Shared.Controls.RetryLoadingView.NoDataHeaderTextProperty, Translate("PayNotAvailableHeader"));
            payView.SetValue(DralaVan.Shared.Controls.RetryLoadingView.NoDataTextProperty, Translate("PayNotAvailableDetail"));
            payView.SetBinding(DralaVan.Shared.Controls.RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
            payStatusLayout.Children.Add(payView);
            payLayout.Children.Add(payStatusLayout);

            lvPaystubs.SetValue(Element.AutomationIdProperty, "pay_lvPaystubs");
            lvPaystubs.SetValue(AutomationProperties.IsInAccessibleTreeProperty, (bool?)false);
            lvPaystubs.SetValue(VisualElement.BackgroundColorProperty, Resource("White"));
            lvPaystubs.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("PaystubListItems"));
            lvPaystubs.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasPay"));
            lvPaystubs.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(LoadDataTemplate));
            payLayout.Children.Add(lvPaystubs);

            scrollView.Content = payLayout;
            rootLayout.Children.Add(scrollView);
            this.SetValue(ContentPage.ContentProperty, rootLayout);
        }
    }
}
