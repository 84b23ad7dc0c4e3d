// Stand-in for Telerik's RadNumericInput: a numeric Entry whose text and Value follow each other.
using System.Globalization;

namespace Telerik.Maui.Controls
{
    public class RadNumericInput : ContentView
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double?), typeof(RadNumericInput), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((RadNumericInput)b).ShowValue());

        readonly Entry _entry = new() { Keyboard = Keyboard.Numeric };

        public RadNumericInput()
        {
            _entry.TextChanged += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(e.NewTextValue)) Value = null;
                else if (double.TryParse(e.NewTextValue, NumberStyles.Float, CultureInfo.CurrentCulture, out var v)) Value = v;
            };
            Content = _entry;
        }

        public double? Value { get => (double?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

        void ShowValue()
        {
            var text = Value?.ToString(CultureInfo.CurrentCulture);
            if (!double.TryParse(_entry.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var shown) || shown != Value)
                _entry.Text = text;
        }
    }
}
