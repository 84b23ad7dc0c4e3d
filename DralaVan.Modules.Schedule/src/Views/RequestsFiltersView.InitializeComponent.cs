/*
 * Builds the requests filters page in code: a title bar with back and reset, from/to date pickers,
 * a co-worker picker, bindable request type and status lists, and an apply button, all bound to
 * the autowired view model, then registers named elements.
 */
using FFImageLoading.Svg.Forms;
using DralaVan.Shared.Controls;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using ScheduleExtensions = DralaVan.Modules.Schedule.Extensions;
using SharedExtensions = DralaVan.Shared.Extensions;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class RequestsFiltersView : ContentPage
    {
        /// <summary>
        /// The date and co-worker pickers are 1×1 and visible only on Android; tapping their
        /// surrounding layout runs the focus handlers instead.
        /// </summary>
        private void InitializeComponent()
        {
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);

            SetValue(ViewModelLocator.AutowireViewModelProperty, (bool?)true);
            NavigationPage.SetHasNavigationBar(this, true);
            NavigationPage.SetHasBackButton(this, false);

            // Title bar
            var headerGrid = new Grid
            {
                AutomationId = "gridPageHeader",
                Padding = Device.RuntimePlatform == Device.iOS
                    ? new Thickness(15, 10, 5, 10)
                    : Device.RuntimePlatform == Device.Android
                        ? new Thickness(5, 0, 15, 0)
                        : default(Thickness),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var backTap = new TapGestureRecognizer();
            backTap.SetBinding(TapGestureRecognizer.CommandProperty, "GoBackCommand");
            var backLayout = new StackLayout
            {
                AutomationId = "slBack",
                Padding = new Thickness(0, 5, 10, 5),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Fill,
                IsVisible = true
            };
            Grid.SetColumn(backLayout, 0);
            backLayout.GestureRecognizers.Add(backTap);
            backLayout.Children.Add(new SvgCachedImage
            {
                HeightRequest = 15,
                WidthRequest = 9,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                AutomationId = "btnBack",
                Aspect = Aspect.AspectFit,
                Source = ImageResource("chevron_left.svg")
            });
            headerGrid.Children.Add(backLayout);

            var titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)GetStaticResource("H4"),
                Text = TranslateSchedule("Filters")
            };
            Grid.SetColumn(titleLabel, 1);
            headerGrid.Children.Add(titleLabel);

            var resetTap = new TapGestureRecognizer();
            resetTap.SetBinding(TapGestureRecognizer.CommandProperty, "ResetCommand");
            var resetLabel = new Label
            {
                Style = (Style)GetStaticResource("Body_Regular_Blue400"),
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Text = TranslateShared("Reset"),
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetColumn(resetLabel, 2);
            resetLabel.GestureRecognizers.Add(resetTap);
            headerGrid.Children.Add(resetLabel);

            NavigationPage.SetTitleView(this, headerGrid);

            // Date range
            var fromDayLabel = new Label
            {
                AutomationId = "DayData",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Style = (Style)GetStaticResource("Body_Regular")
            };
            fromDayLabel.SetBinding(Label.TextProperty, "FromDate");

            var fromPicker = new CustomDatePicker
            {
                AutomationId = "fromDatePicker",
                WidthRequest = 1,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.End,
                TextColor = (Color)GetStaticResource("White"),
                BackgroundColor = (Color)GetStaticResource("White"),
                IsEnabled = true,
                Format = "yyyy-MM-dd",
                IsVisible = Device.RuntimePlatform == Device.Android
            };
            fromPicker.DateSelected += SetFromDate;

            var fromTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            fromTap.Tapped += ChangeFromDatePickerFocus;
            var fromDayLayout = new StackLayout
            {
                AutomationId = "slcFromDay",
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 5, 10, 5),
                BackgroundColor = (Color)GetStaticResource("White"),
                Children = { fromDayLabel, fromPicker }
            };
            fromDayLayout.GestureRecognizers.Add(fromTap);

            var fromFrame = new Frame
            {
                AutomationId = "fromDatePicker",
                BackgroundColor = (Color)GetStaticResource("White"),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HasShadow = false,
                Margin = new Thickness(1),
                CornerRadius = 4,
                BorderColor = (Color)GetStaticResource("Gray300"),
                HeightRequest = 40,
                Padding = new Thickness(2),
                Content = fromDayLayout
            };

            var fromLayout = new StackLayout
            {
                Children =
                {
                    new Label
                    {
                        Text = TranslateSchedule("From"),
                        Style = (Style)GetStaticResource("Body_Regular")
                    },
                    fromFrame
                }
            };
            Grid.SetColumn(fromLayout, 0);

            var toDayLabel = new Label
            {
                AutomationId = "ToDayData",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Style = (Style)GetStaticResource("Body_Regular")
            };
            toDayLabel.SetBinding(Label.TextProperty, "ToDate");

            var toPicker = new CustomDatePicker
            {
                AutomationId = "toDatePicker",
                WidthRequest = 1,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.End,
                TextColor = (Color)GetStaticResource("White"),
                IsEnabled = true,
                BackgroundColor = (Color)GetStaticResource("White"),
                Format = "yyyy-MM-dd",
                IsVisible = Device.RuntimePlatform == Device.Android
            };
            toPicker.DateSelected += SetToDate;

            var toTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            toTap.Tapped += ChangeToDatePickerFocus;
            var toDayLayout = new StackLayout
            {
                AutomationId = "slDayListItem",
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 5, 10, 5),
                BackgroundColor = (Color)GetStaticResource("White"),
                Children = { toDayLabel, toPicker }
            };
            toDayLayout.GestureRecognizers.Add(toTap);

            var toFrame = new Frame
            {
                AutomationId = "toDatePicker",
                BackgroundColor = (Color)GetStaticResource("White"),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HasShadow = false,
                Margin = new Thickness(1),
                CornerRadius = 4,
                BorderColor = (Color)GetStaticResource("Gray300"),
                HeightRequest = 40,
                Padding = new Thickness(2),
                Content = toDayLayout
            };

            var toLayout = new StackLayout
            {
                Children =
                {
                    new Label
                    {
                        Text = TranslateSchedule("To"),
                        Style = (Style)GetStaticResource("Body_Regular")
                    },
                    toFrame
                }
            };
            Grid.SetColumn(toLayout, 1);

            var dateRangeGrid = new Grid
            {
                RowDefinitions = { new RowDefinition { Height = GridLength.Auto } },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            dateRangeGrid.Children.Add(fromLayout);
            dateRangeGrid.Children.Add(toLayout);

            var dateRangeSection = new StackLayout
            {
                Children =
                {
                    new Label
                    {
                        Text = TranslateSchedule("DateRange"),
                        Style = (Style)GetStaticResource("H4")
                    },
                    dateRangeGrid
                }
            };

            // Co-worker
            var coWorkerLabel = new Label
            {
                AutomationId = "CoWorkerData",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)GetStaticResource("Body_Regular")
            };
            coWorkerLabel.SetBinding(Label.TextProperty, "SelectedCoWorkerOption");
            coWorkerLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("SelectedCoWorkerOption", converter: (IValueConverter)GetStaticResource("InverseIsNullOrEmptyToBoolConverter")));

            var coWorkerPicker = new Picker
            {
                AutomationId = "CoWorkerPicker",
                WidthRequest = 1,
                HeightRequest = 1,
                TextColor = Color.White,
                Margin = new Thickness(0),
                IsEnabled = true,
                IsVisible = Device.RuntimePlatform == Device.Android
            };
            coWorkerPicker.SetBinding(Picker.ItemsSourceProperty, "CoWorkersOptions");
            coWorkerPicker.SetBinding(Picker.SelectedItemProperty, "SelectedCoWorkerOption");

            var clearImage = new SvgCachedImage
            {
                AutomationId = "imgRelationshipPicker",
                WidthRequest = 10,
                HeightRequest = 10,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = ImageResource("close_clear_red.svg")
            };
            clearImage.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("SelectedCoWorkerOption", converter: (IValueConverter)GetStaticResource("InverseIsNullOrEmptyToBoolConverter")));

            var clearTap = new TapGestureRecognizer { CommandParameter = "coWorker" };
            clearTap.SetBinding(TapGestureRecognizer.CommandProperty, "ClearOptionCommand");
            var clearLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Start,
                Children = { clearImage }
            };
            clearLayout.GestureRecognizers.Add(clearTap);

            var coWorkerTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            coWorkerTap.Tapped += ChangeCoWorkerPickerFocus;
            var coWorkerItem = new StackLayout
            {
                AutomationId = "slCoWorkerItem",
                Spacing = 10,
                Margin = new Thickness(0),
                Padding = new Thickness(8),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                Children = { coWorkerLabel, coWorkerPicker, clearLayout }
            };
            coWorkerItem.GestureRecognizers.Add(coWorkerTap);

            var coWorkerFrame = new Frame
            {
                HeightRequest = 42,
                CornerRadius = 4,
                Padding = new Thickness(0),
                BackgroundColor = (Color)GetStaticResource("White"),
                HasShadow = false,
                BorderColor = (Color)GetStaticResource("Gray300"),
                Content = coWorkerItem
            };

            var coWorkerSection = new StackLayout
            {
                Children =
                {
                    new Label
                    {
                        Text = TranslateSchedule("CoWorker"),
                        Style = (Style)GetStaticResource("H4")
                    },
                    coWorkerFrame
                }
            };

            // Request types
            var requestTypesLayout = new StackLayout();
            requestTypesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "RequestTypes", BindingMode.TwoWay);
            var requestTypesSection = new StackLayout
            {
                Children =
                {
                    new Label
                    {
                        Text = TranslateSchedule("RequestType"),
                        Style = (Style)GetStaticResource("H5")
                    },
                    requestTypesLayout
                }
            };

            // Request statuses
            var requestStatusesLayout = new StackLayout();
            requestStatusesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "RequestStatuses", BindingMode.TwoWay);
            var requestStatusesSection = new StackLayout
            {
                Children =
                {
                    new Label
                    {
                        Text = TranslateSchedule("Status"),
                        Style = (Style)GetStaticResource("H5")
                    },
                    requestStatusesLayout
                }
            };

            var filtersLayout = new StackLayout
            {
                Children = { dateRangeSection, coWorkerSection, requestTypesSection, requestStatusesSection }
            };
            var scrollView = new ScrollView { Content = filtersLayout };

            var applyButton = new Button
            {
                Text = TranslateSchedule("Apply"),
                Style = (Style)GetStaticResource("Go_Action"),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            applyButton.SetBinding(Button.CommandProperty, "ApplyFiltersCommand");

            var mainLayout = new StackLayout
            {
                Padding = new Thickness(20),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { scrollView, applyButton }
            };
            var rootLayout = new StackLayout { Children = { mainLayout } };

            var requestTypeLoader = new RequestTypeTemplateLoader { root = this };
            var requestTypeTemplate = new DataTemplate(requestTypeLoader.LoadDataTemplate);
            requestTypeLoader.parentValues = new object[] { requestTypeTemplate, requestTypesLayout, requestTypesSection, filtersLayout, scrollView, mainLayout, rootLayout, this };
            BindableLayout.SetItemTemplate(requestTypesLayout, requestTypeTemplate);

            var requestStatusLoader = new RequestStatusTemplateLoader { root = this };
            var requestStatusTemplate = new DataTemplate(requestStatusLoader.LoadDataTemplate);
            requestStatusLoader.parentValues = new object[] { requestStatusTemplate, requestStatusesLayout, requestStatusesSection, filtersLayout, scrollView, mainLayout, rootLayout, this };
            BindableLayout.SetItemTemplate(requestStatusesLayout, requestStatusTemplate);

            Content = rootLayout;

            RegisterName(nameScope, "vwRequestsFilters", this);
            RegisterName(nameScope, "FromDayData", fromDayLabel);
            RegisterName(nameScope, "fromDatePicker", fromPicker);
            RegisterName(nameScope, "slDayListItem", toDayLayout);
            RegisterName(nameScope, "toDatePicker", toPicker);
            RegisterName(nameScope, "CoWorkerPicker", coWorkerPicker);

            vwRequestsFilters = this;
            FromDayData = fromDayLabel;
            fromDatePicker = fromPicker;
            slDayListItem = toDayLayout;
            toDatePicker = toPicker;
            CoWorkerPicker = coWorkerPicker;
        }

        private static void RegisterName(INameScope nameScope, string name, Element element)
        {
            nameScope.RegisterName(name, element);
            // An existing StyleId is kept; the name only fills an unset one.
            if (element.StyleId == null)
                element.StyleId = name;
        }

        private object GetStaticResource(string key)
        {
            // Page resources win over application resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        private static string TranslateSchedule(string text)
        {
            // ProvideValue is given a null service provider.
            return (string)((IMarkupExtension)new ScheduleExtensions.TranslateResourceExtension { Text = text }).ProvideValue(null);
        }

        private static string TranslateShared(string text)
        {
            return (string)((IMarkupExtension)new SharedExtensions.TranslateResourceExtension { Text = text }).ProvideValue(null);
        }

        private static ImageSource ImageResource(string source)
        {
            return (ImageSource)((IMarkupExtension)new SharedExtensions.ImageResourceExtension { Source = source }).ProvideValue(null);
        }
    }
}
