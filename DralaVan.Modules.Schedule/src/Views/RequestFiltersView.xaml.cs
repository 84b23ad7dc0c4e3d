/*
 * Builds the request filter page in code and hands every setting to the page's binding context
 * through named bindings. Its parts are a header with back and reset commands, a from/to date
 * range, a single-select co-worker picker, request type and status lists, and an apply command.
 * The date range and co-worker sections show only when IsOriginManageSchedule is false. Each date
 * row shows a bound day label beside a small date picker, and the row's tap and the picker's
 * DateSelected handlers are wired here.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Extensions;
using DralaVan.Modules.Schedule.Enums;
using DralaVan.Modules.Schedule.Extensions;
using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class RequestFiltersView : ContentPage
    {
        private RequestFiltersView vRequestFiltersView;
        private Label FromDayData;
        private CustomDatePicker fromDatePicker;
        private StackLayout slDayListItem;
        private CustomDatePicker toDatePicker;
        private StackLayout cvRequestFilters;

        private void InitializeComponent()
        {
            vRequestFiltersView = this;
            AutomationId = "vwRequestFiltersView";
            StyleId = "vRequestFiltersView";
            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, true);

            var inverseBoolConverter = FromResources<IValueConverter>("InverseBoolConverter");

            var rootStack = new StackLayout();
            var scrollView = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20)
            };
            var filtersStack = new StackLayout
            {
                Margin = new Thickness(0),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = FromResources<Color>("White")
            };

            // Header with title, back icon and reset action
            var header = new Controls.ScheduleHeader
            {
                PageTitle = Translate("ScheduleFilter")
            };
            header.SetValue(Controls.ScheduleHeader.HasLeftIconProperty, true);
            header.SetValue(Controls.ScheduleHeader.LeftIconSourceProperty, ImageSource.FromFile("chevron_left"));
            header.SetBinding(Controls.ScheduleHeader.LeftIconTappedProperty, new Binding("GoBackCommand"));

            var resetLabel = new Label
            {
                Style = FromResources<Style>("Body_Regular_Blue400"),
                FontAttributes = FontAttributes.Bold,
                Text = Translate("Reset"),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            var resetTap = new TapGestureRecognizer();
            resetTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ResetCommand"));
            resetLabel.GestureRecognizers.Add(resetTap);

            var headerGrid = new Grid { Margin = new Thickness(0, 0, 5, 0) };
            headerGrid.Children.Add(header);
            headerGrid.Children.Add(resetLabel);
            rootStack.Children.Add(headerGrid);

            // Date range
            var dateRangeSection = new StackLayout();
            dateRangeSection.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsOriginManageSchedule", converter: inverseBoolConverter));
            dateRangeSection.Children.Add(new Label
            {
                Text = Translate("DateRange"),
                Style = FromResources<Style>("H4"),
                Padding = new Thickness(0, 0, 0, 10)
            });

            var dateGrid = new Grid
            {
                RowDefinitions = { new RowDefinition { Height = GridLength.Auto } },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var fromColumn = new StackLayout();
            Grid.SetColumn(fromColumn, 0);
            fromColumn.Children.Add(new Label
            {
                Text = Translate("From"),
                Style = FromResources<Style>("Body_Regular")
            });
            var fromDayRow = CreateDayRow("slcFromDay", ChangeFromDatePickerFocus);
            FromDayData = CreateDayLabel("DayData", "FromDate");
            fromDayRow.Children.Add(FromDayData);
            fromDatePicker = CreateDatePicker("fromDatePicker");
            fromDatePicker.DateSelected += SetFromDate;
            fromDayRow.Children.Add(fromDatePicker);
            fromColumn.Children.Add(CreateDateFrame("fromDatePicker", fromDayRow));
            dateGrid.Children.Add(fromColumn);

            var toColumn = new StackLayout();
            Grid.SetColumn(toColumn, 1);
            var toLabel = new Label
            {
                Text = Translate("To"),
                Style = FromResources<Style>("Body_Regular")
            };
            toLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsOriginManageSchedule", converter: inverseBoolConverter));
            toColumn.Children.Add(toLabel);
            slDayListItem = CreateDayRow("slDayListItem", ChangeToDatePickerFocus);
            slDayListItem.Children.Add(CreateDayLabel("ToDayData", "ToDate"));
            toDatePicker = CreateDatePicker("toDatePicker");
            toDatePicker.DateSelected += SetToDate;
            slDayListItem.Children.Add(toDatePicker);
            toColumn.Children.Add(CreateDateFrame("toDatePicker", slDayListItem));
            dateGrid.Children.Add(toColumn);

            dateRangeSection.Children.Add(dateGrid);
            filtersStack.Children.Add(dateRangeSection);

            // Co-worker filter
            cvRequestFilters = new StackLayout();
            cvRequestFilters.BackgroundColor = FromResources<Color>("White");
            cvRequestFilters.Padding = new Thickness(-16, 0, -16, 14);
            cvRequestFilters.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsOriginManageSchedule", converter: inverseBoolConverter));

            var dropdownsTitle = new Label();
            dropdownsTitle.SetBinding(Label.TextProperty, new Binding("DropdownsTitle"));
            dropdownsTitle.Style = FromResources<Style>("H4");
            cvRequestFilters.Children.Add(dropdownsTitle);

            var coWorkerPicker = new Controls.CustomPicker();
            coWorkerPicker.SetValue(Controls.CustomPicker.PickerTypeProperty, CustomPickerType.Employee);
            coWorkerPicker.SetBinding(Controls.CustomPicker.ItemListProperty, new Binding("ExpandedScheduleFilters"));
            coWorkerPicker.SetBinding(Controls.CustomPicker.SelectedItemsProperty, new Binding("ExpandedSelectedItemsFilters"));
            coWorkerPicker.PickerTitle = Translate("CoWorker");
            coWorkerPicker.SetBinding(Controls.CustomPicker.SelectedTextProperty,
                new Binding("ExpandedSelectedItemsFilters.SelectedEmployees.Count", stringFormat: Translate("SelectedCount")));
            coWorkerPicker.SetBinding(Controls.CustomPicker.PlaceholderTextProperty,
                new Binding("ExpandedScheduleFilters.EmployeesFilterItems.Count", stringFormat: Translate("AllEmployeesCount")));
            coWorkerPicker.SetValue(Controls.CustomPicker.IsSingleSelectProperty, true);

            var pickerStack = new StackLayout();
            pickerStack.Children.Add(coWorkerPicker);
            cvRequestFilters.Children.Add(pickerStack);
            filtersStack.Children.Add(cvRequestFilters);

            // Request types
            var requestTypeSection = new StackLayout();
            requestTypeSection.Children.Add(new Label
            {
                Text = Translate("RequestType"),
                Style = FromResources<Style>("H5"),
                Padding = new Thickness(0, 0, 0, 10)
            });
            var requestTypeList = new StackLayout();
            requestTypeList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("RequestTypes", BindingMode.TwoWay));
            var requestTypeTemplate = new DataTemplate();
            requestTypeTemplate.LoadTemplate = new RequestTypeItemTemplate
            {
                root = this,
                parentValues = new object[] { requestTypeTemplate, requestTypeList, requestTypeSection, filtersStack, scrollView, rootStack, this }
            }.LoadDataTemplate;
            BindableLayout.SetItemTemplate(requestTypeList, requestTypeTemplate);
            requestTypeSection.Children.Add(requestTypeList);
            filtersStack.Children.Add(requestTypeSection);

            // Request statuses
            var statusSection = new StackLayout();
            statusSection.Children.Add(new Label
            {
                Text = Translate("Status"),
                Style = FromResources<Style>("H5"),
                Padding = new Thickness(0, 0, 0, 10)
            });
            var statusList = new StackLayout();
            statusList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("RequestStatuses", BindingMode.TwoWay));
            var statusTemplate = new DataTemplate();
            statusTemplate.LoadTemplate = new RequestStatusItemTemplate
            {
                root = this,
                parentValues = new object[] { statusTemplate, statusList, statusSection, filtersStack, scrollView, rootStack, this }
            }.LoadDataTemplate;
            BindableLayout.SetItemTemplate(statusList, statusTemplate);
            statusSection.Children.Add(statusList);
            filtersStack.Children.Add(statusSection);

            scrollView.Content = filtersStack;
            rootStack.Children.Add(scrollView);

            // Apply action
            var applyButton = new Button
            {
                Margin = new Thickness(20),
                Text = Translate("Apply")
            };
            applyButton.SetBinding(Button.CommandProperty, new Binding("ApplyFiltersCommand"));
            applyButton.VerticalOptions = LayoutOptions.End;
            applyButton.Style = FromResources<Style>("Go_Action");
            rootStack.Children.Add(applyButton);

            Content = rootStack;
        }

        /// <summary>
        /// The tap recognizer sits on the whole row, so taps anywhere in the framed row reach the
        /// given handler, not just taps on the tiny picker.
        /// </summary>
        private static StackLayout CreateDayRow(string automationId, EventHandler<TappedEventArgs> tapped)
        {
            var row = new StackLayout
            {
                AutomationId = automationId,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 5, 10, 5),
                BackgroundColor = FromResources<Color>("White")
            };
            var tap = new TapGestureRecognizer();
            tap.Tapped += tapped;
            row.GestureRecognizers.Add(tap);
            return row;
        }

        private static Label CreateDayLabel(string automationId, string path)
        {
            var label = new Label
            {
                AutomationId = automationId,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Style = FromResources<Style>("Body_Regular")
            };
            label.SetBinding(Label.TextProperty, new Binding(path));
            return label;
        }

        /// <summary>
        /// Sized 1x1 with white text on a white background, so the bound day label is what shows.
        /// The picker stays enabled and visible, so it is still laid out and can raise
        /// DateSelected.
        /// </summary>
        private static CustomDatePicker CreateDatePicker(string automationId) => new CustomDatePicker
        {
            AutomationId = automationId,
            WidthRequest = 1,
            HeightRequest = 1,
            HorizontalOptions = LayoutOptions.End,
            TextColor = FromResources<Color>("White"),
            BackgroundColor = FromResources<Color>("White"),
            IsEnabled = true,
            Format = "yyyy-MM-dd",
            IsVisible = true
        };

        private static Frame CreateDateFrame(string automationId, View content) => new Frame
        {
            AutomationId = automationId,
            BackgroundColor = FromResources<Color>("White"),
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HasShadow = false,
            Margin = new Thickness(1),
            CornerRadius = 4,
            BorderColor = FromResources<Color>("Gray300"),
            HeightRequest = 40,
            Padding = new Thickness(2),
            Content = content
        };

        /// <summary>
        /// Calls ProvideValue with a null service provider and casts the result to string.
        /// </summary>
        private static string Translate(string key) =>
            (string)((IMarkupExtension)new Extensions.TranslateResourceExtension { Text = key }).ProvideValue(null);

        /// <summary>
        /// Yields default(T), which is null for Color or Style, when there is no current
        /// application or the key is missing. A value of another type throws on the cast.
        /// </summary>
        private static T FromResources<T>(string key) =>
            Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value)
                ? (T)value
                : default;
    }
}
