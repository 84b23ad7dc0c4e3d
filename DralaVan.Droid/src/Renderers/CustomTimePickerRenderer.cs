/*
 * Replaces the native control of a Forms TimePicker on Android with a read-only text field that
 * shows the time as HH:mm. Clicking the field opens a TimePickerDialogIntervals dialog, and the
 * picked time is written back to the element.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using DralaVan.Shared.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;


namespace DralaVan.Droid.Renderers
{
    public class CustomTimePickerRenderer : TimePickerRenderer
    {

        public CustomTimePickerRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.TimePicker> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
                return;
            var timePickerDlg = new TimePickerDialogIntervals(Context, 1, UpdateDuration, Element.Time.Hours, Element.Time.Minutes, true);

            var _textField = new EditText(Context);
            if (_textField != null)
            {
                _textField.Focusable = false;
                _textField.FocusableInTouchMode = false;
                _textField.Clickable = false;
                _textField.Click += (sender, ea) => { timePickerDlg.Show(); };
                // Two-digit padding shows 9 hours 5 minutes as 09:05.
                _textField.Text = String.Concat(Element.Time.Hours.ToString("00"), ":", Element.Time.Minutes.ToString("00"));
                SetNativeControl(_textField);
            }
        }

        void UpdateDuration(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            if (Control != null)
            {
                // Seconds are always reset to 0, and the field text is rebuilt from the element so
                // both show the same value.
                Element.Time = new System.TimeSpan(e.HourOfDay, e.Minute, 0);
                Control.Text = Element.Time.Hours.ToString("00") + ":" + Element.Time.Minutes.ToString("00");
            }
        }
    }
}
