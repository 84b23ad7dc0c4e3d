/*
 * Switch that runs a bound command each time it is toggled, and also carries bindable OnTintColor
 * and TintColor values. The constructor hooks Toggled. Both colors default to transparent and are
 * only stored here.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DralaVan.Shared.Controls;

public class CustomSwitch : Switch
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(CustomSwitch), null, BindingMode.TwoWay, null, null, null, null, null);
    public static readonly BindableProperty OnTintColorProperty = BindableProperty.Create("OnTintColor", typeof(Color), typeof(CustomSwitch), Colors.Transparent, BindingMode.TwoWay, null, null, null, null, null);
    public static readonly BindableProperty TintColorProperty = BindableProperty.Create("TintColor", typeof(Color), typeof(CustomSwitch), Colors.Transparent, BindingMode.TwoWay, null, null, null, null, null);
    /// <summary>
    /// Typed object, unlike the string parameter on ClickableLabel, so any value can be passed to
    /// the command.
    /// </summary>
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create("CommandParameter", typeof(object), typeof(CustomSwitch), null, BindingMode.TwoWay, null, null, null, null, null);

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public Color OnTintColor
    {
        get => (Color)GetValue(OnTintColorProperty);
        set => SetValue(OnTintColorProperty, value);
    }

    public Color TintColor
    {
        get => (Color)GetValue(TintColorProperty);
        set => SetValue(TintColorProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public CustomSwitch()
    {
        Toggled += (sender, e) =>
        {
            // With no command bound, toggling only changes IsToggled.
            if(Command != null)
            {
                // Without a parameter the command receives the new toggle state as a bool, so
                // switching on executes Command with true. A set parameter replaces that state
                // entirely, so the new state is not passed.
                if(CommandParameter == null)
                    Command.Execute(e.Value);
                else
                    Command.Execute(CommandParameter);
            }
        };
	}
}
