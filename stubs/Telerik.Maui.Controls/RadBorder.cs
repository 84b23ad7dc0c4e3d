// Stand-in for Telerik's RadBorder and the scheduler's AppointmentView: plain content views
// (the app sets their content, background and corner radius).
namespace Telerik.Maui.Controls
{
    public class RadBorder : ContentView
    {
    }
}

namespace Telerik.Maui.Controls.Scheduler
{
    public class AppointmentView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(AppointmentView), 0d);

        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
