/*
 * A reusable header view for schedule pages. A page sets or binds its properties to choose which
 * icons are visible, which images they show, the title text, and the commands run when icons are
 * tapped. Each property pairs a static BindableProperty registration with a CLR wrapper that reads
 * and writes through GetValue and SetValue, so a binding and a direct assignment share one stored
 * value. Every registration uses BindingMode.OneWay, so values flow from the binding source into
 * the view and never back.
 */
using System.Windows.Input;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Schedule.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ScheduleHeader : ContentView
{
    /// <summary>
    /// All four visibility flags default to false, so a header shows none of its optional icons
    /// until the caller switches each one on.
    /// </summary>
    public static readonly BindableProperty HasLeftIconProperty = BindableProperty.Create(
        nameof(HasLeftIcon),
        typeof(bool),
        typeof(ScheduleHeader),
        false,
        BindingMode.OneWay);

    public bool HasLeftIcon
    {
        // The unboxing cast relies on the property being registered as bool, which is also the
        // only type SetValue will accept for it.
        get => (bool)GetValue(HasLeftIconProperty);
        set => SetValue(HasLeftIconProperty, value);
    }

    public static readonly BindableProperty HasFirstRightIconProperty = BindableProperty.Create(
        nameof(HasFirstRightIcon),
        typeof(bool),
        typeof(ScheduleHeader),
        false,
        BindingMode.OneWay);

    public bool HasFirstRightIcon
    {
        get => (bool)GetValue(HasFirstRightIconProperty);
        set => SetValue(HasFirstRightIconProperty, value);
    }

    public static readonly BindableProperty HasIndicatorIconProperty = BindableProperty.Create(
        nameof(HasIndicatorIcon),
        typeof(bool),
        typeof(ScheduleHeader),
        false,
        BindingMode.OneWay);

    public bool HasIndicatorIcon
    {
        get => (bool)GetValue(HasIndicatorIconProperty);
        set => SetValue(HasIndicatorIconProperty, value);
    }

    public static readonly BindableProperty HasSecondRightIconProperty = BindableProperty.Create(
        nameof(HasSecondRightIcon),
        typeof(bool),
        typeof(ScheduleHeader),
        false,
        BindingMode.OneWay);

    public bool HasSecondRightIcon
    {
        get => (bool)GetValue(HasSecondRightIconProperty);
        set => SetValue(HasSecondRightIconProperty, value);
    }

    /// <summary>
    /// The default ImageSource is created once, when the static field is initialised, and every
    /// ScheduleHeader instance that leaves this property unset shares it. The cast on null selects
    /// the FromResource overload that takes an Assembly.
    /// </summary>
    public static readonly BindableProperty LeftIconSourceProperty = BindableProperty.Create(
        nameof(LeftIconSource),
        typeof(ImageSource),
        typeof(ScheduleHeader),
        ImageSource.FromResource("chevron_left", (System.Reflection.Assembly)null),
        BindingMode.OneWay);

    public ImageSource LeftIconSource
    {
        get => (ImageSource)GetValue(LeftIconSourceProperty);
        set => SetValue(LeftIconSourceProperty, value);
    }

    /// <summary>
    /// The first right, indicator and second right icons are all registered with the same default
    /// resource name. They only show different images once a caller supplies its own source.
    /// </summary>
    public static readonly BindableProperty FirstRightIconSourceProperty = BindableProperty.Create(
        nameof(FirstRightIconSource),
        typeof(ImageSource),
        typeof(ScheduleHeader),
        ImageSource.FromResource("line_info", (System.Reflection.Assembly)null),
        BindingMode.OneWay);

    public ImageSource FirstRightIconSource
    {
        get => (ImageSource)GetValue(FirstRightIconSourceProperty);
        set => SetValue(FirstRightIconSourceProperty, value);
    }

    /// <summary>
    /// The indicator has a visibility flag and an image source but, unlike the left and two right
    /// icons, no tap command property.
    /// </summary>
    public static readonly BindableProperty IndicatorIconSourceProperty = BindableProperty.Create(
        nameof(IndicatorIconSource),
        typeof(ImageSource),
        typeof(ScheduleHeader),
        ImageSource.FromResource("line_info", (System.Reflection.Assembly)null),
        BindingMode.OneWay);

    public ImageSource IndicatorIconSource
    {
        get => (ImageSource)GetValue(IndicatorIconSourceProperty);
        set => SetValue(IndicatorIconSourceProperty, value);
    }

    public static readonly BindableProperty SecondRightIconSourceProperty = BindableProperty.Create(
        nameof(SecondRightIconSource),
        typeof(ImageSource),
        typeof(ScheduleHeader),
        ImageSource.FromResource("line_info", (System.Reflection.Assembly)null),
        BindingMode.OneWay);

    public ImageSource SecondRightIconSource
    {
        get => (ImageSource)GetValue(SecondRightIconSourceProperty);
        set => SetValue(SecondRightIconSourceProperty, value);
    }

    /// <summary>
    /// The title defaults to an empty string rather than null, so consumers of PageTitle get a
    /// string even when no title is set.
    /// </summary>
    public static readonly BindableProperty PageTitleProperty = BindableProperty.Create(
        nameof(PageTitle),
        typeof(string),
        typeof(ScheduleHeader),
        string.Empty,
        BindingMode.OneWay);

    public string PageTitle
    {
        get => (string)GetValue(PageTitleProperty);
        set => SetValue(PageTitleProperty, value);
    }

    /// <summary>
    /// All three tap commands default to null. A header whose command is left unset has no command
    /// bound to run for that icon.
    /// </summary>
    public static readonly BindableProperty LeftIconTappedProperty = BindableProperty.Create(
        nameof(LeftIconTapped),
        typeof(ICommand),
        typeof(ScheduleHeader),
        null,
        BindingMode.OneWay);

    public ICommand LeftIconTapped
    {
        get => (ICommand)GetValue(LeftIconTappedProperty);
        set => SetValue(LeftIconTappedProperty, value);
    }

    public static readonly BindableProperty FirstRightIconTappedProperty = BindableProperty.Create(
        nameof(FirstRightIconTapped),
        typeof(ICommand),
        typeof(ScheduleHeader),
        null,
        BindingMode.OneWay);

    public ICommand FirstRightIconTapped
    {
        get => (ICommand)GetValue(FirstRightIconTappedProperty);
        set => SetValue(FirstRightIconTappedProperty, value);
    }

    public static readonly BindableProperty SecondRightIconTappedProperty = BindableProperty.Create(
        nameof(SecondRightIconTapped),
        typeof(ICommand),
        typeof(ScheduleHeader),
        null,
        BindingMode.OneWay);

    public ICommand SecondRightIconTapped
    {
        get => (ICommand)GetValue(SecondRightIconTappedProperty);
        set => SetValue(SecondRightIconTappedProperty, value);
    }

    /// <summary>
    /// InitializeComponent builds the view's visual tree from its XAML, compiled ahead of time
    /// because of the XamlCompilation attribute on the class.
    /// </summary>
    public ScheduleHeader()
    {
        InitializeComponent();
    }
}
