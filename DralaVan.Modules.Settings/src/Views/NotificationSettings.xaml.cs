/*
 * Builds the page's view tree in code: a header, a hidden duration picker, a retry/loading view
 * shown while HasNotificationSettings is false, and a settings panel with a master switch and a
 * bound preference list shown when it is true.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Settings.Extensions;
using DralaVan.Modules.Settings.ViewModels;
using DralaVan.Shared.Controls;
using iOSPicker = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Picker;
using iOSUpdateMode = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.UpdateMode;

namespace DralaVan.Modules.Settings.Views;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NotificationSettings : ContentPage
{
    private void InitializeComponent()
    {
        vwNotificationSettings = this;
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, true);
        StyleId = "vwNotificationSettings";

        var root = new StackLayout();
        SetMarkupValue(root, VisualElement.BackgroundColorProperty, FindResource("Gray100"));

        var header = new PageHeader();
        header.SetValue(PageHeader.HasBackButtonProperty, "true");
        SetMarkupValue(header, PageHeader.PageTitleProperty, Translate("PushNotificationPreferencesTitle"));
        root.Children.Add(header);

        var scrollView = new ScrollView
        {
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        var content = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slNotificationSettings",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.Fill
        };

        pkrDuration = new Picker
        {
            IsVisible = false,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        iOSPicker.SetUpdateMode(pkrDuration.On<iOS>(), iOSUpdateMode.WhenFinished);
        pkrDuration.SetBinding(Picker.ItemsSourceProperty, "PickerData");
        pkrDuration.SetBinding(Picker.SelectedItemProperty, "SelectedDuration");
        content.Children.Add(pkrDuration);

        var loadingContainer = new StackLayout
        {
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.Fill,
            Spacing = 0,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        SetMarkupValue(loadingContainer, VisualElement.BackgroundColorProperty, FindResource("Gray100"));
        loadingContainer.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("HasNotificationSettings", converter: (IValueConverter)FindResource("InverseBoolConverter")));

        var retryLoadingView = new RetryLoadingView
        {
            AutomationId = "RefreshObj",
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        SetMarkupValue(retryLoadingView, RetryLoadingView.ErrorTextProperty, Translate("NotificationSettingsRefreshError"));
        SetMarkupValue(retryLoadingView, RetryLoadingView.LoadingTextProperty, Translate("LoadingNotificationSettings"));
        SetMarkupValue(retryLoadingView, RetryLoadingView.NoDataHeaderTextProperty, Translate("NotificationSettingsNotAvailableHeader"));
        SetMarkupValue(retryLoadingView, RetryLoadingView.NoDataTextProperty, Translate("NotificationSettingsNotAvailableDetail"));
        retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, "RefreshObj");
        loadingContainer.Children.Add(retryLoadingView);
        content.Children.Add(loadingContainer);

        var settingsContainer = new StackLayout
        {
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.Fill,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.Fill
        };
        SetMarkupValue(settingsContainer, VisualElement.BackgroundColorProperty, FindResource("White"));
        settingsContainer.SetBinding(VisualElement.IsVisibleProperty, "HasNotificationSettings");

        var masterSection = new StackLayout
        {
            Padding = new Thickness(20, 5),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical
        };
        SetMarkupValue(masterSection, VisualElement.BackgroundColorProperty, FindResource("White"));

        var masterRow = new StackLayout
        {
            Padding = new Thickness(0, 5),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Horizontal
        };

        lblPushNotificationTitle = new Label
        {
            AutomationId = "MasterText",
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center
        };
        SetMarkupValue(lblPushNotificationTitle, VisualElement.StyleProperty, FindResource("H4"));
        SetMarkupValue(lblPushNotificationTitle, Label.TextProperty, Translate("AllowPushNotifications"));
        masterRow.Children.Add(lblPushNotificationTitle);

        MasterSwitch = new CustomSwitch
        {
            AutomationId = "MasterSwitch",
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center
        };
        MasterSwitch.SetBinding(CustomSwitch.CommandProperty,
            new Binding("BindingContext.MasterSwitchToggleCommand", source: vwNotificationSettings));
        MasterSwitch.SetBinding(Switch.IsToggledProperty, "IsMasterSwitchOn");

        var onState = new VisualState { Name = "On" };
        onState.Setters.Add(new Setter { Property = Switch.OnColorProperty, Value = FindResource("Blue200") });
        onState.Setters.Add(new Setter { Property = Switch.ThumbColorProperty, Value = FindResource("Blue400") });

        var offState = new VisualState { Name = "Off" };
        offState.Setters.Add(new Setter { Property = Switch.OnColorProperty, Value = FindResource("Gray400") });
        offState.Setters.Add(new Setter { Property = Switch.ThumbColorProperty, Value = FindResource("Gray100") });

        var commonStates = new VisualStateGroup { Name = "CommonStates" };
        commonStates.States.Add(onState);
        commonStates.States.Add(offState);
        VisualStateManager.GetVisualStateGroups(MasterSwitch).Add(commonStates);
        masterRow.Children.Add(MasterSwitch);
        masterSection.Children.Add(masterRow);

        lblPushNotification = new Label
        {
            Padding = new Thickness(0, 0, 0, 10),
            AutomationId = "MasterHelpText",
            LineBreakMode = LineBreakMode.WordWrap
        };
        SetMarkupValue(lblPushNotification, VisualElement.StyleProperty, FindResource("Body_Regular"));
        SetMarkupValue(lblPushNotification, Label.TextProperty, Translate("AllowPushNotificationsDescription"));
        masterSection.Children.Add(lblPushNotification);
        settingsContainer.Children.Add(masterSection);

        var separator = new BoxView();
        SetMarkupValue(separator, VisualElement.StyleProperty, FindResource("Gray_Separator"));
        settingsContainer.Children.Add(separator);

        NotificationsList = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "NotificationsList",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0,
            VerticalOptions = LayoutOptions.Fill
        };
        NotificationsList.SetBinding(BindableLayout.ItemsSourceProperty, "PreferencesDisplay");
        BindableLayout.SetItemTemplate(NotificationsList, new DataTemplate(CreateNotificationItemView));
        settingsContainer.Children.Add(NotificationsList);
        content.Children.Add(settingsContainer);

        scrollView.Content = content;
        root.Children.Add(scrollView);
        Content = root;
    }

    private static object Translate(string key)
    {
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }

    private static object FindResource(string key)
    {
        // Yields null when there is no current application or the key is absent.
        return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
    }

    private static void SetMarkupValue(BindableObject target, BindableProperty property, object value)
    {
        // A translation may come back as a binding, which must be bound rather than stored as a
        // plain value.
        if (value is BindingBase binding)
            target.SetBinding(property, binding);
        else
            target.SetValue(property, value);
    }
}
