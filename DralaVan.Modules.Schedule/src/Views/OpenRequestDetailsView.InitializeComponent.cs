/*
 * Builds the request-details page in code: a loading/retry view and a scrolling content column
 * share one grid, shown alternately by IsLoading, with shift, notes, status and a cancel button
 * bound to the autowired view model.
 */
using DralaVan.Modules.Schedule.Extensions;
using DralaVan.Shared.Controls;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlFilePath("Views/OpenRequestDetailsView.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpenRequestDetailsView : ContentPage
    {
        private void InitializeComponent()
        {
            var rootGrid = new Grid();
            var scrollView = new ScrollView();

            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            NavigationPage.SetHasNavigationBar(this, true);
            NavigationPage.SetHasBackButton(this, false);

            var pageHeader = new PageHeader
            {
                AutomationId = "pageTitle",
                PageTitle = Translate("RequestDetails")
            };
            NavigationPage.SetTitleView(this, pageHeader);

            var contentLayout = new StackLayout
            {
                BackgroundColor = (Color)GetResource("Gray100"),
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0d
            };
            scrollView.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsLoading", converter: (IValueConverter)GetResource("InverseBoolConverter")));
            contentLayout.Padding = new Thickness(16d);

            // Loading / retry area
            var loadingLayout = new StackLayout
            {
                Padding = new Thickness(0d),
                Spacing = 0d,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = (Color)GetResource("Gray100")
            };
            loadingLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));

            var retryLoadingView = new RetryLoadingView
            {
                AutomationId = "RefreshObj",
                ErrorText = Translate("CantLoadDropRequestDetailsPage"),
                LoadingText = Translate("Loading")
            };
            retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
            loadingLayout.Children.Add(retryLoadingView);
            rootGrid.Children.Add(loadingLayout);

            var myShiftLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                Padding = new Thickness(0d, 5d, 0d, 5d),
                Style = (Style)GetResource("H5"),
                Text = Translate("MyShift"),
                TextTransform = TextTransform.Uppercase
            };
            contentLayout.Children.Add(myShiftLabel);

            // Shift section
            var shiftSection = new StackLayout
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0d
            };

            var shiftLayout = new StackLayout
            {
                AutomationId = "slCoworkersShift",
                Spacing = 0d,
                Margin = new Thickness(0d, 0d, 0d, -6d)
            };

            var shiftGrid = new Grid { Padding = new Thickness(16d) };
            shiftGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            shiftGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            shiftGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var shiftDateLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0d,
                Padding = new Thickness(0d, 0d, 8d, 0d)
            };
            Grid.SetColumn(shiftDateLayout, 0);
            Grid.SetRow(shiftDateLayout, 0);

            var shiftDayNameLabel = new Label
            {
                TextTransform = TextTransform.Uppercase,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)GetResource("Body_Regular"),
                TextColor = (Color)GetResource("Gray400"),
                AutomationId = "lblShiftDayName"
            };
            shiftDayNameLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.ShiftStartAt", stringFormat: "{0:ddd}"));
            shiftDateLayout.Children.Add(shiftDayNameLabel);

            var shiftDateLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)GetResource("H2"),
                AutomationId = "lblShiftDate",
                TextTransform = TextTransform.Uppercase
            };
            shiftDateLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.ShiftStartAt.Day"));
            shiftDateLayout.Children.Add(shiftDateLabel);
            shiftGrid.Children.Add(shiftDateLayout);

            var shiftDetailsLayout = new StackLayout();
            Grid.SetColumn(shiftDetailsLayout, 1);
            Grid.SetRow(shiftDetailsLayout, 0);

            var shiftDetailsGrid = new Grid();
            shiftDetailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            shiftDetailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4d) });
            shiftDetailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            shiftDetailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var shiftColorBox = new BoxView { AutomationId = "bvShiftColor" };
            shiftColorBox.SetBinding(BoxView.ColorProperty, new Binding("ShiftColor"));
            Grid.SetColumn(shiftColorBox, 0);
            Grid.SetRow(shiftColorBox, 0);
            shiftDetailsGrid.Children.Add(shiftColorBox);

            var shiftInfoLayout = new StackLayout
            {
                Padding = new Thickness(4d, 0d),
                Spacing = 4d
            };
            Grid.SetColumn(shiftInfoLayout, 1);
            Grid.SetRow(shiftInfoLayout, 0);

            var shiftDurationLabel = new Label
            {
                Style = (Style)GetResource("H6"),
                AutomationId = "lblShiftDuration"
            };
            shiftDurationLabel.SetBinding(Label.TextProperty, new Binding("ShiftDuration"));
            shiftInfoLayout.Children.Add(shiftDurationLabel);

            var shiftLabelLabel = new Label();
            shiftLabelLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.ShiftLabel"));
            shiftLabelLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("RequestDetails.ShiftLabel", converter: (IValueConverter)GetResource("InverseIsNullOrEmptyToBoolConverter")));
            shiftLabelLabel.Style = (Style)GetResource("Body_Regular");
            shiftLabelLabel.AutomationId = "lblLocationName";
            shiftInfoLayout.Children.Add(shiftLabelLabel);

            var locationNameLabel = new Label
            {
                Style = (Style)GetResource("Body_Regular"),
                AutomationId = "lblLocationName"
            };
            locationNameLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.LocationName"));
            shiftInfoLayout.Children.Add(locationNameLabel);

            var positionNameLabel = new Label
            {
                Style = (Style)GetResource("Body_Regular"),
                AutomationId = "lblPositionName"
            };
            positionNameLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.PositionName"));
            shiftInfoLayout.Children.Add(positionNameLabel);

            var departmentNameLabel = new Label
            {
                Style = (Style)GetResource("Body_Regular"),
                AutomationId = "lblDepartmentName"
            };
            departmentNameLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.DepartmentName"));
            shiftInfoLayout.Children.Add(departmentNameLabel);

            var laborCodesLayout = new StackLayout();
            laborCodesLayout.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("RequestDetails.LaborCodes", converter: (IValueConverter)GetResource("InverseIsEmptyListToBoolConverter")));
            laborCodesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("RequestDetails.LaborCodes"));

            var laborCodeTemplate = new DataTemplate();
            var laborCodeTemplateLoader = new aa
            {
                parentValues = new object[]
                {
                    laborCodeTemplate,
                    laborCodesLayout,
                    shiftInfoLayout,
                    shiftDetailsGrid,
                    shiftDetailsLayout,
                    shiftGrid,
                    shiftLayout,
                    shiftSection,
                    contentLayout,
                    scrollView,
                    rootGrid,
                    this
                },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)laborCodeTemplate).LoadTemplate = laborCodeTemplateLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(laborCodesLayout, laborCodeTemplate);
            shiftInfoLayout.Children.Add(laborCodesLayout);

            var activityTypeFrame = new Frame { HorizontalOptions = LayoutOptions.Start };
            activityTypeFrame.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("RequestDetails.ActivityTypeColor", stringFormat: "#{0}"));
            activityTypeFrame.Padding = new Thickness(4d, 0d, 4d, 2d);
            activityTypeFrame.CornerRadius = 1f;
            activityTypeFrame.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("RequestDetails.ActivityTypeName", converter: (IValueConverter)GetResource("InverseIsNullOrEmptyToBoolConverter")));

            var activityTypeLabel = new Label
            {
                AutomationId = "lblActivityTypeName",
                TextColor = Color.White,
                Style = (Style)GetResource("Body_Regular")
            };
            activityTypeLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.ActivityTypeName"));
            activityTypeFrame.Content = activityTypeLabel;
            shiftInfoLayout.Children.Add(activityTypeFrame);
            shiftDetailsGrid.Children.Add(shiftInfoLayout);

            var shiftActionsLayout = new StackLayout
            {
                Padding = new Thickness(8d, 0d),
                Spacing = 4d
            };
            Grid.SetColumn(shiftActionsLayout, 2);
            Grid.SetRow(shiftActionsLayout, 0);
            shiftDetailsGrid.Children.Add(shiftActionsLayout);

            shiftDetailsLayout.Children.Add(shiftDetailsGrid);
            shiftGrid.Children.Add(shiftDetailsLayout);
            shiftLayout.Children.Add(shiftGrid);
            shiftSection.Children.Add(shiftLayout);
            contentLayout.Children.Add(shiftSection);

            // Employee note section
            var noteSection = new StackLayout
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0d,
                Margin = new Thickness(0d, 20d, 0d, 0d)
            };

            var noteLayout = new StackLayout
            {
                AutomationId = "slNotes",
                Spacing = 0d,
                Margin = new Thickness(0d, 0d, 0d, -6d)
            };
            noteLayout.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("RequestDetails.SubmitNote", converter: (IValueConverter)GetResource("InverseIsNullOrEmptyToBoolConverter")));

            var noteGrid = new Grid();
            noteGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            noteGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            noteGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4d) });
            noteGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            noteGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var noteTextLayout = new StackLayout
            {
                Padding = new Thickness(8d, 0d, 0d, 0d),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(noteTextLayout, 1);
            Grid.SetRow(noteTextLayout, 0);

            var noteTitleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                Padding = new Thickness(0d, 5d, 0d, 0d),
                Text = Translate("Note"),
                TextColor = (Color)GetResource("Gray400")
            };
            noteTextLayout.Children.Add(noteTitleLabel);

            var noteLabel = new Label
            {
                Style = (Style)GetResource("Body_Regular"),
                AutomationId = "lblNotes",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0d, 0d, 0d, 10d)
            };
            noteLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.SubmitNote"));
            noteTextLayout.Children.Add(noteLabel);
            noteGrid.Children.Add(noteTextLayout);

            var noteActionsLayout = new StackLayout
            {
                Padding = new Thickness(0d, 0d),
                Spacing = 4d
            };
            Grid.SetColumn(noteActionsLayout, 2);
            Grid.SetRow(noteActionsLayout, 0);
            noteGrid.Children.Add(noteActionsLayout);

            noteLayout.Children.Add(noteGrid);
            noteSection.Children.Add(noteLayout);
            contentLayout.Children.Add(noteSection);

            // Manager note section
            var managerNoteSection = new StackLayout
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0d,
                Margin = new Thickness(0d, 20d, 0d, 0d)
            };
            managerNoteSection.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("RequestDetails.SupervisorNote", converter: (IValueConverter)GetResource("InverseIsNullOrEmptyToBoolConverter")));

            var managerNoteGrid = new Grid();
            managerNoteGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            managerNoteGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            managerNoteGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4d) });
            managerNoteGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            managerNoteGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var managerNoteTextLayout = new StackLayout
            {
                Padding = new Thickness(8d, 0d, 0d, 0d),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(managerNoteTextLayout, 1);
            Grid.SetRow(managerNoteTextLayout, 0);

            var managerNoteTitleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                Padding = new Thickness(0d, 5d, 0d, 0d),
                Text = Translate("NoteFromManager"),
                TextColor = (Color)GetResource("Gray400")
            };
            managerNoteTextLayout.Children.Add(managerNoteTitleLabel);

            var supervisorNoteLabel = new Label
            {
                Style = (Style)GetResource("Body_Regular"),
                AutomationId = "lblSupervisorNote",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0d, 0d, 0d, 5d)
            };
            supervisorNoteLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.SupervisorNote"));
            managerNoteTextLayout.Children.Add(supervisorNoteLabel);
            managerNoteGrid.Children.Add(managerNoteTextLayout);

            var managerNoteActionsLayout = new StackLayout
            {
                Padding = new Thickness(0d, 0d),
                Spacing = 4d
            };
            Grid.SetColumn(managerNoteActionsLayout, 2);
            Grid.SetRow(managerNoteActionsLayout, 0);
            managerNoteGrid.Children.Add(managerNoteActionsLayout);

            managerNoteSection.Children.Add(managerNoteGrid);
            contentLayout.Children.Add(managerNoteSection);

            // Request date and status
            var requestInfoLayout = new StackLayout { Spacing = 0d };

            var requestedOnTitleLabel = new Label
            {
                Text = Translate("RequestedOn"),
                Style = (Style)GetResource("Tag"),
                Padding = new Thickness(0d, 16d, 0d, 4d)
            };
            requestInfoLayout.Children.Add(requestedOnTitleLabel);

            var requestedOnLabel = new Label { Style = (Style)GetResource("Body_Regular") };
            requestedOnLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.TimeStamp", stringFormat: "{0:MMM dd, yyyy}"));
            requestInfoLayout.Children.Add(requestedOnLabel);

            var requestStatusTitleLabel = new Label
            {
                Text = Translate("RequestStatus"),
                Style = (Style)GetResource("Tag"),
                Padding = new Thickness(0d, 16d, 0d, 4d)
            };
            requestInfoLayout.Children.Add(requestStatusTitleLabel);

            var statusLabel = new Label
            {
                Style = (Style)GetResource("Body_Regular"),
                AutomationId = "lblStatus"
            };
            statusLabel.SetBinding(Label.TextProperty, new Binding("RequestDetails.Status"));

            var approvedTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("RequestDetails.Status"),
                Value = "Approved"
            };
            approvedTrigger.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = GetResource("Green400")
            });
            statusLabel.Triggers.Add(approvedTrigger);

            var rejectedTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("RequestDetails.Status"),
                Value = "Rejected"
            };
            rejectedTrigger.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = GetResource("Red400")
            });
            statusLabel.Triggers.Add(rejectedTrigger);

            requestInfoLayout.Children.Add(statusLabel);
            contentLayout.Children.Add(requestInfoLayout);

            // Cancel button
            var buttonLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            buttonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsButtonVisible"));
            buttonLayout.Padding = new Thickness(0d, 16d, 0d, 16d);

            var cancelRequestButton = new Button
            {
                AutomationId = "cancelRequestBtn",
                Style = (Style)GetResource("No_Go_Action"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Translate("CancelRequest")
            };
            cancelRequestButton.SetBinding(Button.CommandProperty, new Binding("CancelRequestCommand"));
            buttonLayout.Children.Add(cancelRequestButton);
            contentLayout.Children.Add(buttonLayout);

            scrollView.Content = contentLayout;
            rootGrid.Children.Add(scrollView);
            Content = rootGrid;
        }

        private static object GetResource(string key)
        {
            // Looks keys up only in the application-wide dictionary, never in this page's own
            // resources.
            return Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            var extension = new TranslateResourceExtension { Text = key };
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
