/*
 * Customizes the Android native calendar behind the Forms RadCalendar. When a native control
 * appears, it hides the title and installs a CustomizationRule for each cell. It sets the locale
 * from the UI culture and turns off every gesture that would switch the display mode. It adds
 * styles for day names, dates in and outside the month, selected dates and today. Finally it
 * attaches a Java calendar that starts the week on the day set in StaticDataHelper. A
 * MessagingCenter subscription rebuilds that calendar when user settings change. A static field
 * records which renderer owns that subscription, so disposal removes it only for the newest one.
 */
using Com.Telerik.Widget.Calendar;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using Prism.Ioc;
using System;
using System.Globalization;
using Este = Telerik.XamarinForms.InputRenderer.Android;
using Android.Util;
using Xamarin.Forms.Platform.Android;

namespace BrideLor.Droid
{
    public class OverrideCalendarRenderer : Este.CalendarRenderer
    {
        /// <summary>
        /// This holds the renderer that made the most recent subscription. Dispose compares against
        /// it so that an older renderer cannot remove a newer renderer's handler.
        /// </summary>
        private static OverrideCalendarRenderer _subscribedRenderer;

        #region Constructors
        public OverrideCalendarRenderer(Android.Content.Context context) : base(context)
        {
        }
        #endregion

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Telerik.XamarinForms.Input.RadCalendar> e)
        {
            base.OnElementChanged(e);

            // Control is null when base setup made no native view, for example when the element is
            // removed. In that case nothing below can be styled.
            if (Control == null)
                return;

            Control.ShowTitle = false;
            Control.CustomizationRule = new CustomizationRule();

            if (System.Globalization.CultureInfo.DefaultThreadCurrentUICulture != null)
            {
                // Only the two-letter language prefix is used: "fr-FR" gives "fr". Without a
                // default UI culture, the else branch turns "en-US" into "en".
                Java.Util.Locale userLocale = new Java.Util.Locale(System.Globalization.CultureInfo.DefaultThreadCurrentUICulture.ToString().Substring(0, 2));
                Control.Locale = userLocale;
            }
            else
            {
                Java.Util.Locale userLocale = new Java.Util.Locale(new CultureInfo("en-US").ToString().Substring(0, 2));
                Control.Locale = userLocale;
            }

            // The calendar is refreshed after the locale change so that day and month names are
            // drawn in the new language.
            Control.UpdateCalendar();

            Control.HorizontalScroll = true;

            // With all six gestures off, the user cannot switch between week and month view.
            // CustomizationRule's week/month logic then depends only on the mode set in code.
            Control.GestureManager.SetDoubleTapToChangeDisplayMode(false);
            Control.GestureManager.SetPinchCloseToChangeDisplayMode(false);
            Control.GestureManager.SetPinchOpenToChangeDisplayMode(false);
            Control.GestureManager.SetTapToChangeDisplayMode(false);
            Control.GestureManager.SetSwipeDownToChangeDisplayMode(false);
            Control.GestureManager.SetSwipeUpToChangeDisplayMode(false);

            try
            {
                var filterWeekDays = new CalendarDayCellFilter() { CellType = CalendarCellType.DayName };
                Control.AddDayCellStyle(new CalendarDayCellStyle()
                {
                    Filter = filterWeekDays,
                    BackgroundColor = new Java.Lang.Integer(Xamarin.Forms.Color.White.ToAndroid()),
                    TextColor = new Java.Lang.Integer(ResourceHelper.GetColor("Gray400").ToAndroid()),

                });

                var elementCalendarCellStyleFilter = new CalendarDayCellFilter() { CellType = CalendarCellType.Date };
                elementCalendarCellStyleFilter.IsFromCurrentMonth = Java.Lang.Boolean.True;
                Control.AddDayCellStyle(new CalendarDayCellStyle()
                {
                    Filter = elementCalendarCellStyleFilter,
                    FontName = "sans-serif",
                    TextColor = new Java.Lang.Integer(ResourceHelper.GetColor("Gray500").ToAndroid()),
                    TextPosition = new Java.Lang.Integer(48),
                    TextSize = (Java.Lang.Float)TypedValue.ApplyDimension(ComplexUnitType.Dip, 16f, this.Context.Resources.DisplayMetrics),
                });

                var elementCalendarCellStyleFilterOutsideMonth = new CalendarDayCellFilter() { CellType = CalendarCellType.Date };
                elementCalendarCellStyleFilterOutsideMonth.IsFromCurrentMonth = Java.Lang.Boolean.False;
                Control.AddDayCellStyle(new CalendarDayCellStyle()
                {
                    Filter = elementCalendarCellStyleFilterOutsideMonth,
                    FontName = "sans-serif",
                    TextSize = (Java.Lang.Float)TypedValue.ApplyDimension(ComplexUnitType.Dip, 16f, this.Context.Resources.DisplayMetrics),
                    TextColor = new Java.Lang.Integer(ResourceHelper.GetColor("Gray300").ToAndroid()),
                    TextPosition = new Java.Lang.Integer(48),
                });

                var elementCalendarCellStyleFilterSelectedDate = new CalendarDayCellFilter() { CellType = CalendarCellType.Date };
                elementCalendarCellStyleFilterSelectedDate.IsSelected = Java.Lang.Boolean.True;
                Control.AddDayCellStyle(new CalendarDayCellStyle()
                {
                    Filter = elementCalendarCellStyleFilterSelectedDate,
                    FontName = "sans-serif",
                    TextSize = (Java.Lang.Float)TypedValue.ApplyDimension(ComplexUnitType.Dip, 16f, this.Context.Resources.DisplayMetrics),
                    BorderColor = new Java.Lang.Integer(Xamarin.Forms.Color.Transparent.ToAndroid()),
                    TextPosition = new Java.Lang.Integer(48),
                });

                var elementCalendarCellStyleFilterCurrentDate = new CalendarDayCellFilter() { CellType = CalendarCellType.Date };
                elementCalendarCellStyleFilterCurrentDate.IsToday = Java.Lang.Boolean.True;
                Control.AddDayCellStyle(new CalendarDayCellStyle
                {
                    Filter = elementCalendarCellStyleFilterCurrentDate,
                    FontName = "sans-serif",
                    TextColor = new Java.Lang.Integer(ResourceHelper.GetColor("Blue400").ToAndroid()),
                    TextSize = (Java.Lang.Float)TypedValue.ApplyDimension(ComplexUnitType.Dip, 16f, this.Context.Resources.DisplayMetrics),
                    BorderColor = new Java.Lang.Integer(Xamarin.Forms.Color.Transparent.ToAndroid()),
                    BorderWidth = (Java.Lang.Float)Convert.ToSingle(0),
                    TextPosition = new Java.Lang.Integer(48),
                });

                // The US locale fixes the calendar's other defaults. The first day of the week is
                // then overridden from the shared setting.
                Java.Util.Calendar cal = Java.Util.Calendar.GetInstance(Java.Util.Locale.Us);
                cal.FirstDayOfWeek = StaticDataHelper.Instance.FirstDayOfWeek;
                Control.Calendar = cal;

                // Because the subscriber key is the constant string "Calendar", unsubscribing
                // first drops any handler left by an earlier renderer. Only one handler is active
                // at a time, and it updates the newest renderer's control.
                Xamarin.Forms.MessagingCenter.Unsubscribe<string>("Calendar", "UserSettingsUpdated");
                Xamarin.Forms.MessagingCenter.Subscribe<string>("Calendar", "UserSettingsUpdated", (sender) => {
                    Java.Util.Calendar calendar = Java.Util.Calendar.GetInstance(Java.Util.Locale.Us);
                    calendar.FirstDayOfWeek = StaticDataHelper.Instance.FirstDayOfWeek;
                    Control.Calendar = calendar;
                });
                _subscribedRenderer = this;
            }
            catch (Exception ex)
            {
                // Failures while styling or subscribing are reported through the container's
                // logger rather than thrown, so the calendar still appears with the setup done so
                // far.
                var _logger = Prism.PrismApplicationBase.Current.Container.Resolve<ILogger>();
                _logger.ReportException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The shared subscription is removed only on explicit disposal, and only if no newer
            // renderer has taken it over.
            if (disposing && _subscribedRenderer == this)
            {
                Xamarin.Forms.MessagingCenter.Unsubscribe<string>("Calendar", "UserSettingsUpdated");
                _subscribedRenderer = null;
            }
            base.Dispose(disposing);
        }

    }
}
