/*
 * Label base class that carries extra bindable values: punch status, time-off status and count, a
 * toggle flag and a font choice. The class itself only stores these values. Each is one-way by
 * default, so a binding pushes source values onto the label but not back.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Controls;

public class CustomLabel : Label
{
    /// <summary>
    /// Defaults apply until a binding or setter supplies a value: "IN" here, "ACCEPTED" for
    /// TimeOffStatus, 0 for TimeOffCount, false for ToggleStatus and Book for FontName.
    /// </summary>
    public static readonly BindableProperty PunchStatusProperty = BindableProperty.Create("PunchStatus", typeof(string), typeof(CustomLabel), "IN", BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((CustomLabel)bindable).PunchStatus = (string)newValue, null, null);
    public string PunchStatus
    {
        get => (string)GetValue(PunchStatusProperty);
        set => SetValue(PunchStatusProperty, value);
    }
    public static readonly BindableProperty TimeOffStatusProperty = BindableProperty.Create("TimeOffStatus", typeof(string), typeof(CustomLabel), "ACCEPTED", BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((CustomLabel)bindable).TimeOffStatus = (string)newValue, null, null);
    public string TimeOffStatus
    {
        get => (string)GetValue(TimeOffStatusProperty);
        set => SetValue(TimeOffStatusProperty, value);
    }
    /// <summary>
    /// Value-typed int, so the getter returns the default 0 before any set.
    /// </summary>
    public static readonly BindableProperty TimeOffCountProperty = BindableProperty.Create("TimeOffCount", typeof(int), typeof(CustomLabel), 0, BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((CustomLabel)bindable).TimeOffCount = (int)newValue, null, null);
    public int TimeOffCount
    {
        get => (int)GetValue(TimeOffCountProperty);
        set => SetValue(TimeOffCountProperty, value);
    }
    public static readonly BindableProperty ToggleStatusProperty = BindableProperty.Create("ToggleStatus", typeof(bool), typeof(CustomLabel), false, BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((CustomLabel)bindable).ToggleStatus = (bool)newValue, null, null);
    public bool ToggleStatus
    {
        get => (bool)GetValue(ToggleStatusProperty);
        set => SetValue(ToggleStatusProperty, value);
    }
    /// <summary>
    /// FontName takes a FontTypes value rather than a font family string, so only members of that
    /// enum can be set.
    /// </summary>
    public static readonly BindableProperty FontNameProperty = BindableProperty.Create("FontName", typeof(FontTypes), typeof(CustomLabel), FontTypes.Book, BindingMode.OneWay, null, null, (bindable, oldValue, newValue) => ((CustomLabel)bindable).FontName = (FontTypes)newValue, null, null);

    public FontTypes FontName
    {
        get => (FontTypes)GetValue(FontNameProperty);
        set => SetValue(FontNameProperty, value);
    }
}
