/*
 * Builds the settings page in code: a header above a scroll view of login, biometric,
 * notification, customization and language sections. The constructor sets the view model as
 * binding context, then InitializeComponent creates the controls and binds their text, visibility,
 * toggles, tap commands and picker to it. Resource and Translate read styles and localized text
 * while building. CreateChevronRow places a title beside a right-hand chevron.
 */
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Settings.Extensions;
using DralaVan.Modules.Settings.ViewModels;
using DralaVan.Shared.Controls;
using Switch = Microsoft.Maui.Controls.Switch;

namespace DralaVan.Modules.Settings.Views;

public partial class Settings : ContentPage
{
    /// <summary>
    /// These fields stay null until InitializeComponent has run in the constructor.
    /// </summary>
    private StackLayout slBiometricPreferences;
    private Label lblBiometricPreferences;
    private Switch BiometricSwitch;
    private Label lblBiometricPreferencesMessage;
    private StackLayout slNotificationPreferences;
    private Label lblNotificationPreferences;
    private Label lblNotificationPreferencesMessage;
    private StackLayout slCustomizations;
    private Label lblCustomizationsTitle;

    public Settings(SettingsViewModel viewModel)
    {
        // The view model is assigned before the tree is built, so every binding created below
        // already has its source when it is attached.
        BindingContext = viewModel;
        InitializeComponent();
    }

    /// <summary>
    /// Resources are read while the page is being built, so a missing key fails on construction.
    /// </summary>
    private static object Resource(string key) => Application.Current.Resources[key];

    /// <summary>
    /// The extension is called with no service provider, so it must not need one, and the text is
    /// fixed once and not refreshed if the language changes later.
    /// </summary>
    private static object Translate(string key) =>
        ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);

    /// <summary>
    /// The row takes the remaining width, so the chevron sits at the right edge.
    /// </summary>
    private static StackLayout CreateChevronRow(View title, View chevron)
    {
        var row = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = 5,
            VerticalOptions = LayoutOptions.Center
        };
        // Title goes in first so that it sits to the left of the chevron.
        row.Children.Add(title);
        row.Children.Add(chevron);
        return row;
    }

    /// <summary>
    /// Change password binds its command on both the row and its chevron, so a tap on either runs
    /// it.
    /// </summary>
    private void InitializeComponent()
    {
        SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, true);

        var header = new PageHeader();
        header.SetValue(PageHeader.HasBackButtonProperty, "true");
        header.SetValue(PageHeader.PageTitleProperty, Translate("Settings"));

        var contentLayout = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slAbout",
            BackgroundColor = (Color)Resource("Gray100"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        // Login and security
        var loginAndSecurityLabel = new Label
        {
            Margin = new Thickness(24, 16, 24, 8),
            AutomationId = "ShareYourFeedback",
            Style = (Style)Resource("Body_Regular")
        };
        loginAndSecurityLabel.SetValue(Label.TextProperty, Translate("LoginAndSecurity"));
        contentLayout.Children.Add(loginAndSecurityLabel);

        var changePasswordLayout = new StackLayout
        {
            Padding = new Thickness(24, 17, 24, 17),
            AutomationId = "slChangePassword",
            BackgroundColor = (Color)Resource("White"),
            Orientation = StackOrientation.Horizontal
        };
        var changePasswordTap = new TapGestureRecognizer();
        changePasswordTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(SettingsViewModel.ChangePasswordCommand)));
        changePasswordLayout.GestureRecognizers.Add(changePasswordTap);

        var changePasswordLabel = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Style = (Style)Resource("H4")
        };
        changePasswordLabel.SetValue(Label.TextProperty, Translate("ChangePassword"));
        changePasswordLayout.Children.Add(changePasswordLabel);

        var changePasswordChevron = new Image
        {
            HorizontalOptions = LayoutOptions.End,
            Source = ImageSource.FromFile("chevron_right"),
            VerticalOptions = LayoutOptions.Center
        };
        var changePasswordChevronTap = new TapGestureRecognizer();
        changePasswordChevronTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(SettingsViewModel.ChangePasswordCommand)));
        changePasswordChevron.GestureRecognizers.Add(changePasswordChevronTap);
        changePasswordLayout.Children.Add(changePasswordChevron);
        contentLayout.Children.Add(changePasswordLayout);

        var separator = new BoxView
        {
            Margin = new Thickness(0, 0, 0, 0),
            Style = (Style)Resource("Gray_Separator")
        };
        contentLayout.Children.Add(separator);

        // Biometric preferences
        slBiometricPreferences = new StackLayout
        {
            Padding = new Thickness(24, 8, 24, 8),
            BackgroundColor = (Color)Resource("White"),
            Orientation = StackOrientation.Horizontal
        };
        slBiometricPreferences.SetBinding(IsVisibleProperty, new Binding(nameof(SettingsViewModel.FingerprintVisible)));

        lblBiometricPreferences = new Label
        {
            Margin = new Thickness(0, 5, 0, 0),
            AutomationId = "BiometricPreferences",
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Style = (Style)Resource("H4")
        };
        lblBiometricPreferences.SetBinding(Label.TextProperty, new Binding(nameof(SettingsViewModel.BiometricLabel)));
        slBiometricPreferences.Children.Add(lblBiometricPreferences);

        BiometricSwitch = new Switch
        {
            AutomationId = "BiometricSwitch",
            HorizontalOptions = LayoutOptions.End
        };
        BiometricSwitch.SetBinding(Switch.IsToggledProperty, new Binding(nameof(SettingsViewModel.IsFingerprintToggled)));

        var commonStates = new VisualStateGroup { Name = "CommonStates" };
        var onState = new VisualState { Name = "On" };
        onState.Setters.Add(new Setter { Property = Switch.OnColorProperty, Value = Resource("Blue200") });
        onState.Setters.Add(new Setter { Property = Switch.ThumbColorProperty, Value = Resource("Blue400") });
        commonStates.States.Add(onState);
        var offState = new VisualState { Name = "Off" };
        offState.Setters.Add(new Setter { Property = Switch.OnColorProperty, Value = Resource("Gray400") });
        offState.Setters.Add(new Setter { Property = Switch.ThumbColorProperty, Value = Resource("Gray100") });
        commonStates.States.Add(offState);
        VisualStateManager.GetVisualStateGroups(BiometricSwitch).Add(commonStates);
        slBiometricPreferences.Children.Add(BiometricSwitch);
        contentLayout.Children.Add(slBiometricPreferences);

        var biometricMessageLayout = new StackLayout
        {
            Padding = new Thickness(24, 0, 24, 17),
            BackgroundColor = (Color)Resource("White")
        };
        lblBiometricPreferencesMessage = new Label
        {
            AutomationId = "BiometricPreferencesMessage",
            Style = (Style)Resource("Body_Regular")
        };
        lblBiometricPreferencesMessage.SetBinding(Label.TextProperty, new Binding(nameof(SettingsViewModel.FingerprintText)));
        biometricMessageLayout.Children.Add(lblBiometricPreferencesMessage);
        contentLayout.Children.Add(biometricMessageLayout);

        // Notifications
        var notificationsLabel = new Label
        {
            Margin = new Thickness(24, 16, 24, 8),
            AutomationId = "lblNotifications",
            Style = (Style)Resource("Body_Regular")
        };
        notificationsLabel.SetValue(Label.TextProperty, Translate("Notifications"));
        contentLayout.Children.Add(notificationsLabel);

        var notificationsLayout = new StackLayout();
        slNotificationPreferences = new StackLayout
        {
            Padding = new Thickness(24, 17, 24, 17),
            BackgroundColor = (Color)Resource("White"),
            Orientation = StackOrientation.Horizontal
        };
        var notificationPreferencesTap = new TapGestureRecognizer();
        notificationPreferencesTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(SettingsViewModel.NavigateToPushNotificationPreferencesCommand)));
        slNotificationPreferences.GestureRecognizers.Add(notificationPreferencesTap);

        var notificationTextLayout = new StackLayout
        {
            Padding = new Thickness(0, 0, 5, 0),
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Spacing = 10
        };
        lblNotificationPreferences = new Label
        {
            AutomationId = "NotificationPreferences",
            Style = (Style)Resource("H4")
        };
        lblNotificationPreferences.SetValue(Label.TextProperty, Translate("PushNotificationPreferencesTitle"));
        notificationTextLayout.Children.Add(lblNotificationPreferences);

        lblNotificationPreferencesMessage = new Label
        {
            AutomationId = "NotificationPreferencesMessage",
            Style = (Style)Resource("Body_Regular")
        };
        lblNotificationPreferencesMessage.SetValue(Label.TextProperty, Translate("PushNotificationPreferencesMessage"));
        notificationTextLayout.Children.Add(lblNotificationPreferencesMessage);

        var notificationChevron = new Image
        {
            Aspect = Aspect.AspectFit,
            HeightRequest = 15,
            HorizontalOptions = LayoutOptions.End,
            Source = ImageSource.FromFile("chevron_right"),
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 8
        };
        slNotificationPreferences.Children.Add(CreateChevronRow(notificationTextLayout, notificationChevron));
        notificationsLayout.Children.Add(slNotificationPreferences);
        contentLayout.Children.Add(notificationsLayout);

        // Customizations
        var customizationsLayout = new StackLayout();
        var customizationsLabel = new Label
        {
            Margin = new Thickness(24, 16, 24, 8),
            AutomationId = "lblCustomizations",
            Style = (Style)Resource("Body_Regular")
        };
        customizationsLabel.SetBinding(IsVisibleProperty, new Binding(nameof(SettingsViewModel.IsCustomizationVisible)));
        customizationsLabel.SetValue(Label.TextProperty, Translate("Customization"));
        customizationsLayout.Children.Add(customizationsLabel);

        slCustomizations = new StackLayout
        {
            Padding = new Thickness(24, 17, 24, 17),
            BackgroundColor = (Color)Resource("White"),
            Orientation = StackOrientation.Horizontal
        };
        slCustomizations.SetBinding(IsVisibleProperty, new Binding(nameof(SettingsViewModel.IsCustomizationVisible)));
        var customizationsTap = new TapGestureRecognizer();
        customizationsTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(SettingsViewModel.NavigateToCustomizationCommand)));
        slCustomizations.GestureRecognizers.Add(customizationsTap);

        var customizationsTextLayout = new StackLayout
        {
            Padding = new Thickness(0, 0, 5, 0),
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Spacing = 10
        };
        lblCustomizationsTitle = new Label
        {
            AutomationId = "CustomizationsTitle",
            Style = (Style)Resource("H4")
        };
        lblCustomizationsTitle.SetValue(Label.TextProperty, Translate("CustomizationTitle"));
        customizationsTextLayout.Children.Add(lblCustomizationsTitle);

        var customizationsChevron = new FFImageLoading.Maui.SvgCachedImage
        {
            HeightRequest = 15,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 8
        };
        customizationsChevron.SetValue(FFImageLoading.Maui.CachedImage.AspectProperty, Aspect.AspectFit);
        customizationsChevron.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty,
            new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
        slCustomizations.Children.Add(CreateChevronRow(customizationsTextLayout, customizationsChevron));
        customizationsLayout.Children.Add(slCustomizations);
        contentLayout.Children.Add(customizationsLayout);

        // Language
        var languageLabel = new Label
        {
            Margin = new Thickness(24, 16, 24, 8),
            AutomationId = "lblLanguage",
            Style = (Style)Resource("Body_Regular")
        };
        languageLabel.SetValue(Label.TextProperty, Translate("SupportedLanguages"));
        contentLayout.Children.Add(languageLabel);

        var languageLayout = new StackLayout
        {
            BackgroundColor = (Color)Resource("White")
        };
        var languagePicker = new PickerView
        {
            Margin = new Thickness(24)
        };
        languagePicker.AutomationId = "languagePicker";
        languagePicker.SetBinding(PickerView.PickerItemsSourceProperty, new Binding(nameof(SettingsViewModel.Languages)));
        languagePicker.SetBinding(PickerView.SelectedOptionProperty, new Binding(nameof(SettingsViewModel.SelectedLanguage)));
        languageLayout.Children.Add(languagePicker);
        contentLayout.Children.Add(languageLayout);

        var scrollView = new ScrollView
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
            Padding = new Thickness(0, 0, 0, 20),
            Content = contentLayout
        };

        var pageLayout = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        pageLayout.Children.Add(header);
        pageLayout.Children.Add(scrollView);

        Content = pageLayout;
    }
}
