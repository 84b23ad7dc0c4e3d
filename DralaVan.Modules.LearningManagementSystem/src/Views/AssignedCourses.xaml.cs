/*
 * Builds the assigned-courses page in code and binds it to the injected view model. A header sits
 * above a course list that shows only when HasData is true. Otherwise a retry and loading panel
 * shows instead, with a dashboard link that appears when no data is found.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.LearningManagementSystem.Extensions;
using DralaVan.Modules.LearningManagementSystem.ViewModels;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.LearningManagementSystem.Views;

public partial class AssignedCourses : ContentPage
{
    private AssignedCourses vwAssignedCourses;
    private Label MyAssignmentsLabel;
    private ListView MyAssignedCourses;

    public AssignedCourses(AssignedCoursesViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    private void InitializeComponent()
    {
        vwAssignedCourses = this;
        AutomationId = "vwAssignedCourses";
        StyleId = "vwAssignedCourses";
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, true);

        var grid = new Grid();
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

        var header = new PageHeader();
        Grid.SetRow(header, 0);
        Grid.SetColumn(header, 0);
        header.SetValue(PageHeader.IconNameProperty, "ico_kabob");
        header.SetValue(PageHeader.PageTitleProperty, Translate("LearningManagementSystem"));
        grid.Children.Add(header);

        var content = new StackLayout();
        Grid.SetRow(content, 1);
        Grid.SetColumn(content, 0);
        content.Padding = new Thickness(0);
        content.AutomationId = "slAssignedCourses";
        content.SetValue(VisualElement.BackgroundColorProperty, FindResource("bg-subtle"));
        content.HorizontalOptions = LayoutOptions.FillAndExpand;
        content.Orientation = StackOrientation.Vertical;
        content.Spacing = 0;
        content.VerticalOptions = LayoutOptions.FillAndExpand;

        var titleLayout = new StackLayout();
        titleLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasData"));
        titleLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("bg-canvas"));

        MyAssignmentsLabel = new Label();
        MyAssignmentsLabel.StyleId = "MyAssignmentsLabel";
        MyAssignmentsLabel.AutomationId = "MyAssignmentsLabel";
        MyAssignmentsLabel.HorizontalOptions = LayoutOptions.Fill;
        MyAssignmentsLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        MyAssignmentsLabel.SetValue(Label.TextProperty, Translate("MyAssignments"));
        MyAssignmentsLabel.VerticalTextAlignment = TextAlignment.Center;
        MyAssignmentsLabel.Margin = new Thickness(30, 10, 10, 10);
        MyAssignmentsLabel.SetValue(Label.TextColorProperty, FindResource("fg-muted"));
        titleLayout.Children.Add(MyAssignmentsLabel);
        content.Children.Add(titleLayout);

        var stateLayout = new StackLayout();
        stateLayout.Padding = new Thickness(0);
        stateLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("bg-subtle"));
        stateLayout.HorizontalOptions = LayoutOptions.Fill;
        stateLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasData", converter: (IValueConverter)FindResource("InverseBoolConverter")));
        stateLayout.Spacing = 0;
        stateLayout.Orientation = StackOrientation.Vertical;
        stateLayout.VerticalOptions = LayoutOptions.CenterAndExpand;

        var retryView = new RetryLoadingView();
        retryView.AutomationId = "RefreshObj";
        retryView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("AssignedCoursesRefreshError"));
        retryView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingAssignedCourses"));
        retryView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("AssignedCoursesNotAvailableHeader"));
        retryView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
        retryView.VerticalOptions = LayoutOptions.Center;
        stateLayout.Children.Add(retryView);

        var dashboardLabel = new Label();
        dashboardLabel.SetValue(Label.TextProperty, Translate("VisitLMSDashboard"));
        dashboardLabel.TextDecorations = TextDecorations.Underline;
        dashboardLabel.SetValue(Label.TextColorProperty, FindResource("Blue300"));
        dashboardLabel.HorizontalTextAlignment = TextAlignment.Center;
        dashboardLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("RefreshObj.IsNoDataFound"));

        var dashboardTap = new TapGestureRecognizer();
        dashboardTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NavigateCommand", source: vwAssignedCourses));
        dashboardTap.NumberOfTapsRequired = 1;
        dashboardLabel.GestureRecognizers.Add(dashboardTap);
        stateLayout.Children.Add(dashboardLabel);
        content.Children.Add(stateLayout);

        MyAssignedCourses = new ListView();
        MyAssignedCourses.StyleId = "MyAssignedCourses";
        MyAssignedCourses.AutomationId = "MyAssignedCourses";
        MyAssignedCourses.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);
        MyAssignedCourses.SetValue(VisualElement.BackgroundColorProperty, FindResource("bg-subtle"));
        MyAssignedCourses.HasUnevenRows = true;
        MyAssignedCourses.IsPullToRefreshEnabled = true;
        MyAssignedCourses.SetBinding(ListView.IsRefreshingProperty, new Binding("IsRefreshing"));
        MyAssignedCourses.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasData"));
        MyAssignedCourses.SetBinding(ListView.ItemsSourceProperty, new Binding("AssignedCourses"));
        MyAssignedCourses.SetBinding(ListView.RefreshCommandProperty, new Binding("RefreshAssignedCoursesListCommand"));
        MyAssignedCourses.SeparatorVisibility = SeparatorVisibility.None;
        MyAssignedCourses.ItemTemplate = new DataTemplate(() => new ViewCell { View = (View)CreateAssignedCourseTemplate().CreateContent() });
        content.Children.Add(MyAssignedCourses);

        grid.Children.Add(content);
        Content = grid;
    }

    private static object Translate(string key)
    {
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }

    private static object FindResource(string key)
    {
        // Returns null when there is no current application or the key is missing from its
        // resources.
        return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
    }
}
