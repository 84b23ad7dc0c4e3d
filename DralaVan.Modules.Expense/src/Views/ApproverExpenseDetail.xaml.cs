/*
 * Builds the approver's expense-report review page in code: a tappable policy-warning bar that
 * toggles a warning list, a report summary, an expense list and a Deny/Approve footer. Most
 * elements bind by property name to the page's BindingContext, so they show data only once a
 * matching view model is set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Expense.Extensions;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Expense.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApproverExpenseDetail : ContentPage
    {
        private ApproverExpenseDetail approverExpesedetails;
        private StackLayout stkPolicyCheck;
        private Label lblReportID;
        private Label lblReportTitle;
        private Label lblDescription;
        private CollectionView lvExpenseResults;

        public ApproverExpenseDetail()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);

            void Register(string name, Element element)
            {
                nameScope.RegisterName(name, element);
                if (element.StyleId == null)
                {
                    element.StyleId = name;
                }
            }

            var imageSourceConverter = new FFImageLoading.Maui.ImageSourceConverter();

            var chevronStyle = new Style(typeof(FFImageLoading.Maui.SvgCachedImage))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 15d },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 15d },
                    new Setter { Property = VisualElement.RotationProperty, Value = 0d },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(10, 0, 16, 0) }
                }
            };

            var warningStyle = new Style(typeof(FFImageLoading.Maui.SvgCachedImage))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 15d },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 15d },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(16, 2, 5, 1) }
                }
            };

            Resources = new ResourceDictionary
            {
                { "ChevronStyle", chevronStyle },
                { "WarningStyle", warningStyle }
            };

            Register("approverExpesedetails", this);
            approverExpesedetails = this;

            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, true);

            // Header
            var header = new PageHeader();
            header.SetValue(PageHeader.PageTitleProperty, Translate("ReviewReport"));

            // Policy warning bar
            var warningIcon = new FFImageLoading.Maui.SvgCachedImage
            {
                HorizontalOptions = LayoutOptions.Start
            };
            warningIcon.SetValue(VisualElement.StyleProperty, GetResource("WarningStyle"));
            warningIcon.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, imageSourceConverter.ConvertFromInvariantString("warning_yellow"));
            warningIcon.SetBinding(VisualElement.IsEnabledProperty, "IsBlockViolationCountHigher");
            warningIcon.Triggers.Add(new Trigger(typeof(FFImageLoading.Maui.SvgCachedImage))
            {
                Property = VisualElement.IsEnabledProperty,
                Value = true,
                Setters =
                {
                    new Setter { Property = FFImageLoading.Maui.CachedImage.SourceProperty, Value = imageSourceConverter.ConvertFromInvariantString("exclamation_red") }
                }
            });
            warningIcon.Triggers.Add(new Trigger(typeof(FFImageLoading.Maui.SvgCachedImage))
            {
                Property = VisualElement.IsEnabledProperty,
                Value = false,
                Setters =
                {
                    new Setter { Property = FFImageLoading.Maui.CachedImage.SourceProperty, Value = imageSourceConverter.ConvertFromInvariantString("warning_yellow") }
                }
            });

            var warningMessageLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                MaxLines = 2
            };
            warningMessageLabel.SetValue(VisualElement.StyleProperty, GetResource("H4"));
            warningMessageLabel.SetBinding(Label.TextProperty, "PolicyWarningMessageDisplay");

            var chevronIcon = new FFImageLoading.Maui.SvgCachedImage();
            chevronIcon.SetValue(VisualElement.StyleProperty, GetResource("ChevronStyle"));
            chevronIcon.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, imageSourceConverter.ConvertFromInvariantString("chevron_down"));
            chevronIcon.Triggers.Add(new DataTrigger(typeof(FFImageLoading.Maui.SvgCachedImage))
            {
                Binding = new Binding("IsPolicyWarningListCollapsed"),
                Value = "false",
                Setters =
                {
                    new Setter { Property = VisualElement.RotationProperty, Value = 0d }
                }
            });
            chevronIcon.Triggers.Add(new DataTrigger(typeof(FFImageLoading.Maui.SvgCachedImage))
            {
                Binding = new Binding("IsPolicyWarningListCollapsed"),
                Value = "true",
                Setters =
                {
                    new Setter { Property = VisualElement.RotationProperty, Value = -180d }
                }
            });

            stkPolicyCheck = new StackLayout
            {
                AutomationId = "stkPolicyCheck",
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 10, 0, 10),
                Spacing = 0,
                Margin = new Thickness(20, 10),
                Children = { warningIcon, warningMessageLabel, chevronIcon }
            };
            Register("stkPolicyCheck", stkPolicyCheck);
            stkPolicyCheck.SetBinding(VisualElement.IsVisibleProperty, "HasViolation");
            stkPolicyCheck.SetValue(VisualElement.BackgroundColorProperty, GetResource("Gray100"));
            var toggleTap = new TapGestureRecognizer();
            toggleTap.SetBinding(TapGestureRecognizer.CommandProperty, "ToggleChevronCommand");
            stkPolicyCheck.GestureRecognizers.Add(toggleTap);

            // Policy warning list
            var warningList = new StackLayout
            {
                AutomationId = "stkPolicyCheck",
                Padding = new Thickness(0),
                Margin = new Thickness(20, 0, 20, 3),
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            warningList.SetBinding(BindableLayout.ItemsSourceProperty, "WarningMessage");
            BindableLayout.SetItemTemplate(warningList, new DataTemplate(new WarningMessageTemplate { root = this }.LoadDataTemplate));

            var warningListContainer = new StackLayout
            {
                Children = { warningList }
            };
            warningListContainer.SetBinding(VisualElement.IsVisibleProperty, "IsPolicyWarningListCollapsed");

            // Report summary
            lblReportID = new Label { AutomationId = "lblReportID" };
            Register("lblReportID", lblReportID);
            lblReportID.SetBinding(Label.TextProperty, new Binding("SelectedReport.ReportId", stringFormat: "ER#{0}"));
            lblReportID.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));

            lblReportTitle = new Label { AutomationId = "lblReportTitle" };
            Register("lblReportTitle", lblReportTitle);
            lblReportTitle.SetBinding(Label.TextProperty, "SelectedReport.Title");
            lblReportTitle.SetValue(VisualElement.StyleProperty, GetResource("H4"));

            lblDescription = new Label { AutomationId = "lblDescription" };
            Register("lblDescription", lblDescription);
            lblDescription.SetBinding(Label.TextProperty, "SelectedReport.Description");
            lblDescription.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedReport.Description", converter: GetResource("InverseIsNullOrEmptyToBoolConverter") as IValueConverter));
            lblDescription.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));

            var dateRangeLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontAttributes = FontAttributes.None
            };
            dateRangeLabel.SetBinding(Element.AutomationIdProperty, "DateRange");
            Grid.SetColumn(dateRangeLabel, 0);
            dateRangeLabel.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));
            dateRangeLabel.SetBinding(Label.TextProperty, "DateRange");

            var amountLabel = new Label { AutomationId = "lblAmount" };
            amountLabel.SetBinding(Label.TextProperty, new Binding("TotalAmount", converter: GetResource("currencyConverter") as IValueConverter, stringFormat: "${0}"));
            amountLabel.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));

            var currencyLabel = new Label { AutomationId = "lblCurrency" };
            currencyLabel.SetBinding(Label.TextProperty, "SelectedReport.Currency");
            currencyLabel.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));

            var amountStack = new StackLayout
            {
                AutomationId = "slamount",
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
                Children = { amountLabel, currencyLabel }
            };
            Grid.SetColumn(amountStack, 1);

            var dateAmountGrid = new Grid
            {
                RowDefinitions = { new RowDefinition(GridLength.Auto) },
                ColumnSpacing = 5,
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(7, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(3, GridUnitType.Star))
                },
                Children = { dateRangeLabel, amountStack }
            };

            var summaryStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(16),
                Padding = new Thickness(0),
                Spacing = 4,
                Children = { lblReportID, lblReportTitle, lblDescription, dateAmountGrid }
            };

            // Footer with actions
            var separator = new BoxView { HeightRequest = 15 };
            separator.SetValue(VisualElement.StyleProperty, GetResource("Gray_Separator"));

            var denyButton = new Button
            {
                AutomationId = "DenyButton",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BorderWidth = 2
            };
            denyButton.SetValue(VisualElement.StyleProperty, GetResource("SecondaryButton"));
            denyButton.SetValue(Button.TextProperty, Translate("Deny"));
            denyButton.SetBinding(Button.CommandProperty, "DenyTapped");

            var approveButton = new Button
            {
                AutomationId = "ApproveButton",
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            approveButton.SetValue(VisualElement.StyleProperty, GetResource("PrimaryButton"));
            approveButton.SetValue(Button.TextProperty, Translate("Approve"));
            approveButton.SetBinding(Button.CommandProperty, "ApproveTapped");

            var buttonStack = new StackLayout
            {
                AutomationId = "slbuttons",
                Padding = new Thickness(16),
                Orientation = StackOrientation.Horizontal,
                Spacing = 16,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End,
                Children = { denyButton, approveButton }
            };
            buttonStack.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));

            var footer = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Spacing = 0,
                Children = { separator, buttonStack }
            };

            // Expense items
            lvExpenseResults = new CollectionView
            {
                SelectionMode = SelectionMode.None,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromArgb("#ECEDF1"),
                AutomationId = "lvExpenseResults",
                ItemTemplate = new DataTemplate(new ExpenseItemTemplate { root = this }.LoadDataTemplate),
                Footer = footer
            };
            Register("lvExpenseResults", lvExpenseResults);
            AutomationProperties.SetIsInAccessibleTree(lvExpenseResults, false);
            lvExpenseResults.SetBinding(ItemsView.ItemsSourceProperty, "SelectedReport.Expenses");

            var reportPage = new StackLayout
            {
                AutomationId = "slReportPage",
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 4,
                Children = { stkPolicyCheck, warningListContainer, summaryStack, lvExpenseResults }
            };
            reportPage.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));

            Content = new StackLayout
            {
                Margin = new Thickness(0),
                Children = { header, reportPage }
            };
        }

        private object GetResource(string key)
        {
            // Page-local keys win over application keys; a key found in neither returns null.
            if (Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out value) ? value : null;
        }

        private static object Translate(string text)
        {
            // Uses the markup extension outside XAML, passing no service provider.
            return ((IMarkupExtension)new TranslateResourceExtension { Text = text }).ProvideValue(null);
        }
    }
}
