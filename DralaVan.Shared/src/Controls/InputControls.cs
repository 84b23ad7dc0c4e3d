namespace DralaVan.Shared.Controls
{
    /// <summary>
    /// An entry of the sign-in and profile forms; IsValid and ValidationMessage carry the field's
    /// validation state for the platform renderer.
    /// </summary>
    public class LoginEntry : Entry
    {
        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(LoginEntry), true);
        public static readonly BindableProperty ValidationMessageProperty =
            BindableProperty.Create(nameof(ValidationMessage), typeof(string), typeof(LoginEntry), null);

        public bool IsValid { get => (bool)GetValue(IsValidProperty); set => SetValue(IsValidProperty, value); }
        public string ValidationMessage { get => (string)GetValue(ValidationMessageProperty); set => SetValue(ValidationMessageProperty, value); }
    }

    /// <summary>
    /// The entry of a search field.
    /// </summary>
    public class SearchEntry : Entry
    {
    }

    /// <summary>
    /// The editor of the chat input: IsExpandable grows it with its text.
    /// </summary>
    public class ExtendedEditor : Editor
    {
        public static readonly BindableProperty HasRoundedCornerProperty =
            BindableProperty.Create(nameof(HasRoundedCorner), typeof(bool), typeof(ExtendedEditor), false);
        public static readonly BindableProperty IsExpandableProperty =
            BindableProperty.Create(nameof(IsExpandable), typeof(bool), typeof(ExtendedEditor), false,
                propertyChanged: (b, o, n) => ((ExtendedEditor)b).AutoSize = (bool)n ? EditorAutoSizeOption.TextChanges : EditorAutoSizeOption.Disabled);

        public bool HasRoundedCorner { get => (bool)GetValue(HasRoundedCornerProperty); set => SetValue(HasRoundedCornerProperty, value); }
        public bool IsExpandable { get => (bool)GetValue(IsExpandableProperty); set => SetValue(IsExpandableProperty, value); }
    }

    /// <summary>
    /// A picker of options: PickerItemsSource lists them, SelectedOption is the chosen one (two-way).
    /// </summary>
    public class PickerView : ContentView
    {
        public static readonly BindableProperty PickerItemsSourceProperty =
            BindableProperty.Create(nameof(PickerItemsSource), typeof(System.Collections.IList), typeof(PickerView), null,
                propertyChanged: (b, o, n) => ((PickerView)b).picker.ItemsSource = (System.Collections.IList)n);
        public static readonly BindableProperty SelectedOptionProperty =
            BindableProperty.Create(nameof(SelectedOption), typeof(object), typeof(PickerView), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((PickerView)b).picker.SelectedItem = n);

        public System.Collections.IList PickerItemsSource { get => (System.Collections.IList)GetValue(PickerItemsSourceProperty); set => SetValue(PickerItemsSourceProperty, value); }
        public object SelectedOption { get => GetValue(SelectedOptionProperty); set => SetValue(SelectedOptionProperty, value); }

        readonly Picker picker = new() { AutomationId = "picker" };

        public PickerView()
        {
            picker.SelectedIndexChanged += (s, e) =>
            {
                if (!Equals(picker.SelectedItem, SelectedOption))
                    SelectedOption = picker.SelectedItem;
            };
            Content = picker;
        }
    }

    /// <summary>
    /// The title bar of the sign-in screens.
    /// </summary>
    public class CustomTitleView : ContentView
    {
        public CustomTitleView()
        {
            Content = new Label
            {
                Text = "DralaVan",
                AutomationId = "appTitle",
                FontAttributes = FontAttributes.Bold,
                FontSize = 20,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 12)
            };
        }
    }

    /// <summary>
    /// Holds a person's picture; CountryCode and LoadingColor style the placeholder shown while it loads.
    /// </summary>
    public class FlagLoadingView : ContentView
    {
        public static readonly BindableProperty CountryCodeProperty =
            BindableProperty.Create(nameof(CountryCode), typeof(string), typeof(FlagLoadingView), null);
        public static readonly BindableProperty LoadingColorProperty =
            BindableProperty.Create(nameof(LoadingColor), typeof(Color), typeof(FlagLoadingView), null);

        public string CountryCode { get => (string)GetValue(CountryCodeProperty); set => SetValue(CountryCodeProperty, value); }
        public Color LoadingColor { get => (Color)GetValue(LoadingColorProperty); set => SetValue(LoadingColorProperty, value); }
    }
}
