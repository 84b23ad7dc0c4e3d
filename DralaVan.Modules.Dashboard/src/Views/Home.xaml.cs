/*
 * Lays out the home dashboard in code: a title bar with profile picture, logo and alert badge sits
 * over a pull-to-refresh scrolling list of tiles.
 */
using System;
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Prism.Mvvm;
using Xamarin.Forms;

namespace DralaVan.Modules.Dashboard.Views
{
    public partial class Home : ContentPage
    {
        /// <summary>
        /// Builds the page in code; bindings without a source resolve against the autowired view
        /// model.
        /// </summary>
        private void InitializeComponent()
        {
            vwHome = this;
            SetValue(Element.AutomationIdProperty, "vwHome");
            SetValue(ViewModelLocator.AutowireViewModelProperty, (bool?)true);
            NavigationPage.SetHasBackButton(this, false);

            var header = new Grid();
            header.Padding = Device.RuntimePlatform == Device.iOS
                ? new Thickness(6, 0, 6, 0)
                : Device.RuntimePlatform == Device.Android
                    ? new Thickness(5, 0, 15, 0)
                    : new Thickness(0);
            header.BackgroundColor = GetResourceColor("White");
            header.AutomationId = "gridPageHeader";
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20, GridUnitType.Star) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Star) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20, GridUnitType.Star) });
            header.RowDefinitions.Add(new RowDefinition { Height = new GridLength(48) });

            profileImage = new CachedImage
            {
                AutomationId = "HomeprofileImage",
                WidthRequest = 32d,
                HeightRequest = 32d,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                CacheType = CacheType.None,
                CacheDuration = new TimeSpan(0L),
                BitmapOptimizations = true,
                Aspect = Aspect.AspectFit,
                DownsampleToViewSize = true,
                RetryCount = 0,
                DownsampleWidth = 32d,
                ErrorPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("profile_placeholder"),
                LoadingPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("profile_placeholder")
            };
            Grid.SetColumn(profileImage, 0);
            Grid.SetRow(profileImage, 0);
            profileImage.SetBinding(CachedImage.SourceProperty, new Binding("BindingContext.ProfilePictureUrl", source: this));
            profileImage.Transformations.Add(new CircleTransformation { BorderHexColor = "#DFE1E5", BorderSize = 15d });
            var profileTap = new TapGestureRecognizer();
            profileTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("NavigateToProfile"));
            profileImage.GestureRecognizers.Add(profileTap);
            header.Children.Add(profileImage);

            var logo = new Image
            {
                Source = (ImageSource)new Xamarin.Forms.ImageSourceConverter().ConvertFromInvariantString("logo.png"),
                Aspect = Aspect.AspectFit,
                HeightRequest = 25d,
                BackgroundColor = GetResourceColor("White"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(logo, 1);
            Grid.SetRow(logo, 0);
            header.Children.Add(logo);

            imgAlerts = new StackLayout
            {
                AutomationId = "imgAlerts",
                Orientation = StackOrientation.Horizontal,
                Spacing = 0d,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetColumn(imgAlerts, 2);
            Grid.SetRow(imgAlerts, 0);
            imgAlerts.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasAlertsAccess"));
            var alertsTap = new TapGestureRecognizer();
            alertsTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("NavigateToTasksAndNotifications"));
            imgAlerts.GestureRecognizers.Add(alertsTap);

            imgAlerts.Children.Add(new Image
            {
                WidthRequest = 25d,
                HeightRequest = 25d,
                Aspect = Aspect.AspectFit,
                Source = (ImageSource)new Xamarin.Forms.ImageSourceConverter().ConvertFromInvariantString("alerts.png"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End
            });

            var badge = new Frame
            {
                HeightRequest = 22d,
                WidthRequest = 22d,
                HasShadow = false,
                CornerRadius = 11f,
                Margin = new Thickness(-15d, -10d, 0d, 0d),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Padding = new Thickness(0d),
                BackgroundColor = GetResourceColor("Red300")
            };
            badge.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasPendingTasks"));

            var badgeCount = new Label
            {
                FontSize = 10d,
                TextColor = GetResourceColor("White"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            badgeCount.SetBinding(Label.TextProperty, new Binding("PendingTasksCount"));
            badge.Content = badgeCount;
            imgAlerts.Children.Add(badge);
            header.Children.Add(imgAlerts);

            NavigationPage.SetTitleView(this, header);

            refreshTiles = new RefreshView();
            refreshTiles.SetBinding(RefreshView.IsRefreshingProperty, new Binding("IsRefreshing", BindingMode.TwoWay));
            refreshTiles.SetBinding(RefreshView.CommandProperty, new Binding("RefreshCommand"));

            var contentView = new ContentView();

            homeLayout = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = GetResourceColor("White"),
                VerticalScrollBarVisibility = ScrollBarVisibility.Never
            };

            slHomeLayout = new StackLayout
            {
                BackgroundColor = GetResourceColor("Gray100")
            };

            cvTiles = new StackLayout
            {
                AutomationId = "cvTiles",
                Spacing = 0d,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = GetResourceColor("Gray100")
            };
            cvTiles.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Tiles"));

            var tileLoader = new b { root = this };
            var tileTemplate = new DataTemplate(tileLoader.LoadDataTemplate);
            tileLoader.parentValues = new object[] { tileTemplate, cvTiles, slHomeLayout, homeLayout, contentView, refreshTiles, this };
            BindableLayout.SetItemTemplate(cvTiles, tileTemplate);
            slHomeLayout.Children.Add(cvTiles);

            slHomeLayout.Children.Add(new BoxView
            {
                BackgroundColor = GetResourceColor("Gray100"),
                HeightRequest = 16d,
                Margin = new Thickness(0d)
            });

            homeLayout.Content = slHomeLayout;
            contentView.Content = homeLayout;
            refreshTiles.Content = contentView;
            Content = refreshTiles;
        }

        /// <summary>
        /// Reads a named color from the application-wide resource dictionary.
        /// </summary>
        private static Color GetResourceColor(string key)
        {
            // Throws if the key is missing from application resources, or if its value is not a
            // Color.
            return (Color)Application.Current.Resources[key];
        }
    }
}
