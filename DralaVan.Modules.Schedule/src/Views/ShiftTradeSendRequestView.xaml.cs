/*
 * Builds the shift-trade request page in code, binding every control by path to the view model
 * from the constructor. Appearing and back-button events go to that model. The page shows the
 * user's shift, a collapsible list of selected shifts, a note editor and a send button.
 */
using CommunityToolkit.Maui.Core;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using DralaVan.Modules.Schedule.Controls;
using DralaVan.Modules.Schedule.Extensions;
using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class ShiftTradeSendRequestView : ContentPage
{
    public ShiftTradeSendRequestView(ShiftTradeSendRequestViewModel vm)
    {
        InitializeComponent();
        // The bindings made by path in InitializeComponent resolve against this context.
        BindingContext = vm;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        if (BindingContext is not ShiftTradeSendRequestViewModel viewModel)
            return;

        viewModel.OnNavigatedTo();
    }

    protected override bool OnBackButtonPressed()
    {
        if (BindingContext is not ShiftTradeSendRequestViewModel viewModel)
            return base.OnBackButtonPressed();

        viewModel.GoBackCommand.Execute(null);
        // Returning true stops the platform's own back navigation, so GoBackCommand alone decides
        // what happens.
        return true;
    }

    private void InitializeComponent()
    {
        Shell.SetTabBarIsVisible(this, true);
        Shell.SetNavBarIsVisible(this, false);

        var rootLayout = new StackLayout
        {
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        var header = new ScheduleHeader
        {
            PageTitle = Translate("TradeShift")
        };
        header.SetValue(ScheduleHeader.HasLeftIconProperty, true);
        header.SetValue(ScheduleHeader.LeftIconSourceProperty, ImageSource.FromFile("chevron_left"));
        header.SetBinding(ScheduleHeader.LeftIconTappedProperty, "GoBackCommand");
        rootLayout.Children.Add(header);

        var bodyLayout = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0
        };

        var scrollView = new ScrollView
        {
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        var contentLayout = new StackLayout
        {
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        // My shift
        var myShiftLayout = new StackLayout
        {
            AutomationId = "slMyShift",
            Spacing = 0,
            BackgroundColor = Colors.White
        };

        var myShiftGrid = new Grid
        {
            Padding = new Thickness(16),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)
            },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };

        var shiftDateLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Spacing = 0,
            Padding = new Thickness(16, 0, 8, 0)
        };

        var shiftDayNameLabel = new Label
        {
            TextTransform = TextTransform.Uppercase,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = GetResource<Style>("Body_Regular"),
            TextColor = GetResource<Color>("Gray400"),
            AutomationId = "lblShiftDayName"
        };
        shiftDayNameLabel.SetBinding(Label.TextProperty, "MyShift.ShiftDayName");
        shiftDateLayout.Children.Add(shiftDayNameLabel);

        var shiftDateLabel = new Label
        {
            HorizontalTextAlignment = TextAlignment.Center,
            Style = GetResource<Style>("H2"),
            AutomationId = "lblShiftDate"
        };
        shiftDateLabel.SetBinding(Label.TextProperty, "MyShift.ShiftDate");
        shiftDateLayout.Children.Add(shiftDateLabel);

        myShiftGrid.Add(shiftDateLayout, 0, 0);

        var shiftInfoLayout = new StackLayout();

        var shiftInfoGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star)
            },
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(4)),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            }
        };

        var shiftColorBox = new BoxView
        {
            AutomationId = "bvShiftColor"
        };
        shiftColorBox.SetBinding(BoxView.ColorProperty, "MyShift.ShiftColor");
        shiftInfoGrid.Add(shiftColorBox, 0, 0);

        var shiftDetailsLayout = new StackLayout
        {
            Padding = new Thickness(8, 0),
            Spacing = 4
        };

        var shiftDurationLabel = new Label
        {
            Style = GetResource<Style>("H5"),
            AutomationId = "lblShiftDuration"
        };
        shiftDurationLabel.SetBinding(Label.TextProperty, "MyShift.ShiftDuration");
        shiftDetailsLayout.Children.Add(shiftDurationLabel);

        var locationNameLabel = new Label
        {
            Style = GetResource<Style>("Body_Regular"),
            AutomationId = "lblLocationName"
        };
        locationNameLabel.SetBinding(Label.TextProperty, "MyShift.LocationName");
        shiftDetailsLayout.Children.Add(locationNameLabel);

        var positionNameLabel = new Label
        {
            Style = GetResource<Style>("Body_Regular"),
            AutomationId = "lblPositionName"
        };
        positionNameLabel.SetBinding(Label.TextProperty, "MyShift.PositionName");
        shiftDetailsLayout.Children.Add(positionNameLabel);

        var departmentNameLabel = new Label
        {
            Style = GetResource<Style>("Body_Regular"),
            AutomationId = "lblDepartmentName"
        };
        departmentNameLabel.SetBinding(Label.TextProperty, "MyShift.DepartmentName");
        shiftDetailsLayout.Children.Add(departmentNameLabel);

        var laborCodesLayout = new StackLayout
        {
            AutomationId = "slLaborCodes"
        };
        laborCodesLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("MyShift.LaborCodes", converter: GetResource<IValueConverter>("InverseIsEmptyListToBoolConverter")));
        laborCodesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "MyShift.LaborCodes");

        var laborCodesTemplate = new DataTemplate();
        var laborCodeItemTemplate = new LaborCodeItemTemplate
        {
            root = this,
            parentValues = new object[]
            {
                laborCodesTemplate, laborCodesLayout, shiftDetailsLayout, shiftInfoGrid, shiftInfoLayout,
                myShiftGrid, myShiftLayout, contentLayout, scrollView, bodyLayout, rootLayout, this
            }
        };
        laborCodesTemplate.LoadTemplate = laborCodeItemTemplate.LoadDataTemplate;
        BindableLayout.SetItemTemplate(laborCodesLayout, laborCodesTemplate);
        shiftDetailsLayout.Children.Add(laborCodesLayout);

        shiftInfoGrid.Add(shiftDetailsLayout, 1, 0);

        var shiftExtraLayout = new StackLayout
        {
            Padding = new Thickness(8, 0),
            Spacing = 4
        };
        shiftInfoGrid.Add(shiftExtraLayout, 2, 0);

        shiftInfoLayout.Children.Add(shiftInfoGrid);
        myShiftGrid.Add(shiftInfoLayout, 1, 0);
        myShiftLayout.Children.Add(myShiftGrid);

        var myShiftSeparator = new BoxView
        {
            HeightRequest = 1,
            BackgroundColor = GetResource<Color>("Gray200")
        };
        myShiftLayout.Children.Add(myShiftSeparator);

        contentLayout.Children.Add(myShiftLayout);

        // Selected shifts
        var selectedShiftsSection = new StackLayout
        {
            Spacing = 0
        };

        var selectedShiftsHeaderLayout = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            Spacing = 8,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(16, 10)
        };

        var expandTapGesture = new TapGestureRecognizer();
        expandTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ExpandSelectedShiftsCommand", source: this));
        expandTapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        selectedShiftsHeaderLayout.GestureRecognizers.Add(expandTapGesture);

        var chevronImage = new FFImageLoading.Maui.SvgCachedImage
        {
            HeightRequest = 16,
            WidthRequest = 16,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        chevronImage.SetBinding(VisualElement.RotationProperty, "ChevronRotationSelected");
        chevronImage.SetValue(FFImageLoading.Maui.CachedImage.AspectProperty, Aspect.AspectFit);
        chevronImage.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
        selectedShiftsHeaderLayout.Children.Add(chevronImage);

        var selectedShiftsLabel = new Label
        {
            Style = GetResource<Style>("H5"),
            AutomationId = "lblSelectedShifts"
        };
        selectedShiftsLabel.SetBinding(Label.TextProperty, new Binding("SelectedShifts.Count", stringFormat: Translate("SelectedShiftsCount")));
        selectedShiftsHeaderLayout.Children.Add(selectedShiftsLabel);

        var selectedShiftsFrame = new Frame
        {
            HasShadow = false,
            BorderColor = GetResource<Color>("Gray300"),
            BackgroundColor = GetResource<Color>("Gray100"),
            Padding = new Thickness(0),
            CornerRadius = 0,
            AutomationId = "frSelectedShifts",
            Content = selectedShiftsHeaderLayout
        };
        selectedShiftsSection.Children.Add(selectedShiftsFrame);

        var selectedShiftsLayout = new StackLayout
        {
            AutomationId = "slSelectedShifts"
        };
        selectedShiftsLayout.SetBinding(VisualElement.IsVisibleProperty, "ShouldShowSelectedShifts");

        var selectedShiftsList = new StackLayout
        {
            BackgroundColor = Colors.White,
            IsVisible = true
        };
        selectedShiftsList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("SelectedShifts", BindingMode.TwoWay));

        var selectedShiftsTemplate = new DataTemplate();
        var selectedShiftItemTemplate = new SelectedShiftItemTemplate
        {
            root = this,
            parentValues = new object[]
            {
                selectedShiftsTemplate, selectedShiftsList, selectedShiftsLayout, selectedShiftsSection,
                contentLayout, scrollView, bodyLayout, rootLayout, this
            }
        };
        selectedShiftsTemplate.LoadTemplate = selectedShiftItemTemplate.LoadDataTemplate;
        BindableLayout.SetItemTemplate(selectedShiftsList, selectedShiftsTemplate);
        selectedShiftsLayout.Children.Add(selectedShiftsList);

        selectedShiftsSection.Children.Add(selectedShiftsLayout);
        contentLayout.Children.Add(selectedShiftsSection);

        var selectedShiftsSeparator = new BoxView
        {
            HeightRequest = 1,
            BackgroundColor = GetResource<Color>("Gray200")
        };
        contentLayout.Children.Add(selectedShiftsSeparator);

        // Note
        var noteLayout = new StackLayout
        {
            Spacing = 0,
            Padding = new Thickness(24, 8),
            BackgroundColor = Colors.White
        };

        var noteLabel = new Label
        {
            Text = Translate("Note"),
            Style = GetResource<Style>("Body_Regular")
        };
        noteLayout.Children.Add(noteLabel);

        var tradeReasonEditor = new DralaVan.Shared.Controls.CustomEditor
        {
            AutomationId = "TradeReasonNoteEntry",
            HeightRequest = 100,
            Margin = new Thickness(0),
            BackgroundColor = GetResource<Color>("White"),
            Style = GetResource<Style>("Editor_Form"),
            Placeholder = Translate("EnterReason")
        };
        tradeReasonEditor.SetBinding(Editor.TextProperty, "TradeReasonNote");

        var noteFrame = new Frame
        {
            AutomationId = "frmAmountEntry",
            BorderColor = Colors.Transparent,
            Padding = new Thickness(0, 0, 10, 5),
            HasShadow = false,
            Content = tradeReasonEditor
        };
        noteLayout.Children.Add(noteFrame);

        contentLayout.Children.Add(noteLayout);

        var coworkerMessageLabel = new Label
        {
            Text = Translate("MessageWillBeSentToCoworker"),
            Padding = new Thickness(24, 8),
            Style = GetResource<Style>("Tag")
        };
        contentLayout.Children.Add(coworkerMessageLabel);

        scrollView.Content = contentLayout;
        bodyLayout.Children.Add(scrollView);

        // Actions
        var actionsLayout = new StackLayout
        {
            BackgroundColor = Colors.White,
            Padding = new Thickness(16),
            Orientation = StackOrientation.Horizontal,
            VerticalOptions = LayoutOptions.End
        };

        var sendRequestButton = new Button
        {
            AutomationId = "requestActionsBtn",
            Style = GetResource<Style>("Go_Action"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Text = "Send Request"
        };
        sendRequestButton.SetBinding(Button.CommandProperty, "SendRequestCommand");
        actionsLayout.Children.Add(sendRequestButton);

        bodyLayout.Children.Add(actionsLayout);
        rootLayout.Children.Add(bodyLayout);

        Content = rootLayout;
    }

    /// <summary>
    /// Throws if the key is absent from the application resources or the value is not of type T.
    /// </summary>
    private static T GetResource<T>(string key) => (T)Application.Current!.Resources[key];

    private static string Translate(string key) =>
        (string)((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null!);
}
