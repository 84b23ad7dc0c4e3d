/*
 * Builds a missed-punch request page in code and binds it to a view model taken from the service
 * container. HasTimeCardDetails switches between the retry/loading panel and the details panel.
 * Both punch columns read the same PunchTimes list through different item templates.
 */
using System.Diagnostics.CodeAnalysis;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Helpers;
using SharedTranslate = DralaVan.Shared.Extensions.TranslateResourceExtension;
using TimeCardTranslate = DralaVan.Modules.TimeCard.Extensions.TranslateResourceExtension;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HandleMissedPunch : ContentPage
{
    private HandleMissedPunch vwHandleMissedPunchRequest;
    private StackLayout slINPunches;
    private StackLayout slOUTPunches;

    public HandleMissedPunch()
    {
        InitializeComponent();
        BindingContext = ResolveServiceHelper.GetService<HandleMissedPunchViewModel>();
    }

    /// <summary>
    /// Tells the nullable analysis that all three fields are set here, so the constructor compiles
    /// without warnings.
    /// </summary>
    [MemberNotNull(nameof(vwHandleMissedPunchRequest), nameof(slINPunches), nameof(slOUTPunches))]
    private void InitializeComponent()
    {
        vwHandleMissedPunchRequest = this;
        SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
        AutomationId = "vwHandleMissedPunchRequest";
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);

        var mainLayout = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        var header = new PageHeader();
        header.SetValue(PageHeader.PageTitleProperty, Translate(new SharedTranslate { Text = "MissedPunchRequest" }));
        mainLayout.Children.Add(header);

        var scrollView = new ScrollView
        {
            AutomationId = "svHandleMissedPunch",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = ScrollOrientation.Vertical,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };

        var detailedPunchLayout = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slDetailedPunch",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        var loadingLayout = new StackLayout
        {
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.Fill,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        loadingLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("Gray100"));
        loadingLayout.SetBinding(VisualElement.IsVisibleProperty, "HasTimeCardDetails", converter: (IValueConverter)GetResource("InverseBoolConverter"));

        var retryLoadingView = new RetryLoadingView
        {
            AutomationId = "RefreshObj"
        };
        retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate(new TimeCardTranslate { Text = "MissedPunchRequestRefreshError" }));
        retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate(new TimeCardTranslate { Text = "LoadingMissedPunchRequest" }));
        retryLoadingView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate(new TimeCardTranslate { Text = "MissedPunchRequestNotAvailableHeader" }));
        retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate(new TimeCardTranslate { Text = "MissedPunchRequestNotAvailableDetail" }));
        retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, "RefreshObj");
        loadingLayout.Children.Add(retryLoadingView);
        detailedPunchLayout.Children.Add(loadingLayout);

        var dayDetailsLayout = new StackLayout
        {
            Padding = new Thickness(24, 0),
            AutomationId = "slTimeCardDayDetails",
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        dayDetailsLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));
        dayDetailsLayout.SetBinding(VisualElement.IsVisibleProperty, "HasTimeCardDetails");

        var employeeLayout = new StackLayout
        {
            Padding = new Thickness(0, 15),
            Spacing = 0
        };
        employeeLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));

        var employeeNameLabel = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand
        };
        employeeNameLabel.SetValue(VisualElement.StyleProperty, GetResource("H3"));
        employeeNameLabel.SetBinding(Label.TextProperty, "MissedPunchRequestInfo.EmployeeName");
        employeeLayout.Children.Add(employeeNameLabel);
        dayDetailsLayout.Children.Add(employeeLayout);

        var punchDetailsLabel = new Label();
        punchDetailsLabel.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));
        punchDetailsLabel.SetBinding(Label.TextProperty, "PunchDetails");
        dayDetailsLayout.Children.Add(punchDetailsLabel);

        var punchTimeLayout = new StackLayout
        {
            Margin = new Thickness(0, 5),
            Orientation = StackOrientation.Horizontal,
            Spacing = 10
        };

        var punchIcon = new FFImageLoading.Maui.SvgCachedImage
        {
            Margin = new Thickness(0),
            HeightRequest = 10,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 10
        };
        punchIcon.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("punch_out"));
        punchTimeLayout.Children.Add(punchIcon);

        var punchTimeLabel = new Label
        {
            AutomationId = "lblPunchtime"
        };
        punchTimeLabel.SetValue(VisualElement.StyleProperty, GetResource("H5"));
        punchTimeLabel.SetBinding(Label.TextProperty, "DisplayPunchTime");
        punchTimeLayout.Children.Add(punchTimeLabel);

        var punchDateLabel = new Label
        {
            AutomationId = "lblPunchDate"
        };
        punchDateLabel.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));
        punchDateLabel.SetBinding(Label.TextProperty, "DisplayPunchDate");
        punchTimeLayout.Children.Add(punchDateLabel);
        dayDetailsLayout.Children.Add(punchTimeLayout);

        var notesFromLabel = new Label
        {
            Margin = new Thickness(0, 10, 0, 0)
        };
        notesFromLabel.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));
        notesFromLabel.SetBinding(Label.TextProperty, "NotesFrom");
        dayDetailsLayout.Children.Add(notesFromLabel);

        var noteTextLabel = new Label
        {
            Margin = new Thickness(0, 5, 0, 20),
            FontSize = 16
        };
        noteTextLabel.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular_Italic"));
        noteTextLabel.SetBinding(Label.TextProperty, "PunchData.Note.NoteText");
        dayDetailsLayout.Children.Add(noteTextLabel);

        var punchesForLabel = new Label
        {
            Margin = new Thickness(0, 10, 0, 20)
        };
        punchesForLabel.SetValue(VisualElement.StyleProperty, GetResource("H5"));
        punchesForLabel.SetBinding(Label.TextProperty, "PunchesFor");
        dayDetailsLayout.Children.Add(punchesForLabel);

        var noTimeLoggedLabel = new Label
        {
            AutomationId = "lblNoTimeLogged",
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start
        };
        noTimeLoggedLabel.SetBinding(VisualElement.IsVisibleProperty, "PunchTimes", converter: (IValueConverter)GetResource("IsEmptyListToBoolConverter"));
        noTimeLoggedLabel.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular_Italic"));
        noTimeLoggedLabel.SetValue(Label.TextProperty, Translate(new TimeCardTranslate { Text = "NoTimeLogged" }));
        dayDetailsLayout.Children.Add(noTimeLoggedLabel);

        var punchesGrid = new Grid
        {
            Margin = new Thickness(0, 5, 0, 0),
            AutomationId = "gdPunches",
            ColumnSpacing = 8,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        punchesGrid.SetBinding(VisualElement.IsVisibleProperty, "PunchTimes", converter: (IValueConverter)GetResource("InverseIsEmptyListToBoolConverter"));
        punchesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        punchesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        punchesGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        slINPunches = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slINPunches",
            Spacing = 8
        };
        Grid.SetRow(slINPunches, 0);
        Grid.SetColumn(slINPunches, 0);
        slINPunches.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));
        slINPunches.SetBinding(BindableLayout.ItemsSourceProperty, "PunchTimes");
        BindableLayout.SetItemTemplate(slINPunches, new DataTemplate(LoadInPunchTemplate));
        punchesGrid.Children.Add(slINPunches);

        slOUTPunches = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slOUTPunches",
            Spacing = 8
        };
        Grid.SetRow(slOUTPunches, 0);
        Grid.SetColumn(slOUTPunches, 1);
        slOUTPunches.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));
        slOUTPunches.SetBinding(BindableLayout.ItemsSourceProperty, "PunchTimes");
        BindableLayout.SetItemTemplate(slOUTPunches, new DataTemplate(LoadOutPunchTemplate));
        punchesGrid.Children.Add(slOUTPunches);
        dayDetailsLayout.Children.Add(punchesGrid);

        var approveButton = new Button
        {
            Margin = new Thickness(0, 20, 0, 0),
            AutomationId = "btnApprove",
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        approveButton.SetBinding(Button.CommandProperty, "ApproveMissedPunchCommand");
        approveButton.SetValue(VisualElement.StyleProperty, GetResource("PrimaryButton"));
        approveButton.SetValue(Button.TextProperty, Translate(new SharedTranslate { Text = "Approve" }));
        approveButton.SetBinding(VisualElement.IsVisibleProperty, "ShowApproveMissedPunchButton");
        dayDetailsLayout.Children.Add(approveButton);

        var deleteButton = new Button
        {
            Margin = new Thickness(0, 10, 0, 20),
            AutomationId = "btnCancel",
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        deleteButton.SetBinding(Button.CommandProperty, "DenyMissedPunchCommand");
        deleteButton.SetValue(VisualElement.StyleProperty, GetResource("RemoveButton"));
        deleteButton.SetValue(Button.TextProperty, Translate(new SharedTranslate { Text = "Delete" }));
        deleteButton.SetBinding(VisualElement.IsVisibleProperty, "ShowDeleteButton");
        dayDetailsLayout.Children.Add(deleteButton);

        detailedPunchLayout.Children.Add(dayDetailsLayout);
        scrollView.Content = detailedPunchLayout;
        mainLayout.Children.Add(scrollView);
        Content = mainLayout;
    }

    private static object GetResource(string key)
    {
        object value = null;
        // Yields null when there is no running application or the key is missing.
        Application.Current?.Resources.TryGetValue(key, out value);
        return value;
    }

    private static object Translate(IMarkupExtension extension)
    {
        // No service provider is passed.
        return extension.ProvideValue(null);
    }
} 
