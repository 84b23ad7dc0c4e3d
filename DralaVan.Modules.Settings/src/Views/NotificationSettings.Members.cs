using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Settings.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Models.Notifications;

namespace DralaVan.Modules.Settings.Views;

/// <summary>
/// The fields and constructor the code-built page names, and the row template of one preference
/// (as the page's XAML form draws it): its switch, or for the shift reminder the chosen duration
/// that opens the duration picker.
/// </summary>
public partial class NotificationSettings : ContentPage
{
    private NotificationSettings vwNotificationSettings;
    private Picker pkrDuration;
    private Label lblPushNotificationTitle;
    private CustomSwitch MasterSwitch;
    private Label lblPushNotification;
    private StackLayout NotificationsList;

    public NotificationSettings(NotificationSettingsViewModel viewModel)
    {
        BindingContext = viewModel;
        InitializeComponent();
    }

    private object CreateNotificationItemView() => CreatePreferenceCategoryTemplate().CreateContent();

    private void ChangeFilterPickerFocus(object sender, TappedEventArgs e) => pkrDuration.Focus();

    private DataTemplate CreateNotificationItemTemplate()
    {
        object FindResource(string key) =>
            Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;

        return new DataTemplate(() =>
        {
            var nameLabel = new Label
            {
                AutomationId = "PrefName",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = FindResource("H4") as Style,
                VerticalOptions = LayoutOptions.Center
            };
            nameLabel.SetBinding(Label.TextProperty, nameof(NotificationSettingsDisplayItem.Text));

            var prefSwitch = new CustomSwitch
            {
                AutomationId = "PrefSwitch",
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            prefSwitch.SetBinding(CustomSwitch.CommandProperty,
                new Binding("BindingContext.IndividualSwitchToggleCommand", source: this));
            prefSwitch.SetBinding(CustomSwitch.CommandParameterProperty, ".");
            prefSwitch.SetBinding(Switch.IsToggledProperty, nameof(NotificationSettingsDisplayItem.AllowNotification));
            prefSwitch.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(NotificationSettingsDisplayItem.IsUpcomingShiftReminder),
                converter: FindResource("InverseBoolConverter") as IValueConverter));

            var durationLabel = new Label
            {
                AutomationId = "ShiftReminderDurationLabel",
                Margin = new Thickness(0, 10, 5, 10),
                Style = FindResource("Body_Regular") as Style
            };
            durationLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.SelectedDuration", source: this));
            var durationLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            durationLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(NotificationSettingsDisplayItem.IsUpcomingShiftReminder));
            var durationTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            durationTap.Tapped += ChangeFilterPickerFocus;
            durationLayout.GestureRecognizers.Add(durationTap);
            durationLayout.Children.Add(durationLabel);
            durationLayout.Children.Add(new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.End,
                Source = "chevron_right",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 8
            });

            var prefRow = new StackLayout
            {
                Padding = new Thickness(0, 5),
                AutomationId = "PrefLayout",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };
            prefRow.Children.Add(nameLabel);
            prefRow.Children.Add(prefSwitch);
            prefRow.Children.Add(durationLayout);

            var helpLabel = new Label
            {
                AutomationId = "PrefHelpText",
                Margin = new Thickness(0, 10),
                LineBreakMode = LineBreakMode.WordWrap,
                Style = FindResource("Body_Regular") as Style
            };
            helpLabel.SetBinding(Label.TextProperty, nameof(NotificationSettingsDisplayItem.HelpText));
            helpLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(NotificationSettingsDisplayItem.HasHelpText));

            var body = new StackLayout
            {
                Padding = new Thickness(20, 5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start
            };
            body.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
            body.SetBinding(VisualElement.IsVisibleProperty, nameof(NotificationSettingsDisplayItem.HasText));
            body.Children.Add(prefRow);
            body.Children.Add(helpLabel);

            var item = new StackLayout { Padding = new Thickness(0), Spacing = 0 };
            item.SetBinding(Element.AutomationIdProperty, new Binding(nameof(NotificationSettingsDisplayItem.Id), stringFormat: "Pref_{0}"));
            item.Children.Add(body);
            var separator = new BoxView();
            separator.SetValue(VisualElement.StyleProperty, FindResource("Gray_Separator"));
            item.Children.Add(separator);
            return item;
        });
    }
}
