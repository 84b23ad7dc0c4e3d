/*
 * Label that runs a bound command when tapped, guarded by a tap lock whose duration depends on the
 * platform. The constructor picks that duration and attaches a tap recognizer. On each tap the
 * label calls AcquireTapLock, and only if that returns true does it execute Command with
 * CommandParameter.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Models;

namespace DralaVan.Shared.Controls;

public class ClickableLabel : CustomLabel, ITapLock
{
    public TapLockVars TapLockVars { get; set; }
    /// <summary>
    /// Duration passed to AcquireTapLock: 4 on iOS, 1 on Android, and 0 on any other platform,
    /// since it is never assigned there.
    /// </summary>
    private int _duration;
    public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(ClickableLabel), null, BindingMode.TwoWay, null, null, null, null, null);
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create("CommandParameter", typeof(string), typeof(ClickableLabel), null, BindingMode.TwoWay, null, null, null, null, null);
        
    public ClickableLabel()
    {
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            _duration = 4;
        }
        else if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            _duration = 1;
        }

        var clickGestures = new TapGestureRecognizer();

        clickGestures.Tapped += (object sender, TappedEventArgs e) =>
            {
                if (this.AcquireTapLock(_duration))
                {
                    // A tap with no bound command still takes the lock but does nothing else.
                    if(Command != null)
                    {
                        Command.Execute(CommandParameter);
                    }
                }
            };

        GestureRecognizers.Add(clickGestures);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string CommandParameter
        {
            get => (string)GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
    }
