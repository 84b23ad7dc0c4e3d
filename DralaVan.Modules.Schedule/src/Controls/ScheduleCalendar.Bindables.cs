using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Schedule.Controls;

/// <summary>
/// The properties the schedule and availability pages set on the calendar, and the month title,
/// day names and week strip they drive.
/// </summary>
public partial class ScheduleCalendar
{
    public static readonly BindableProperty IsWeeklyViewShowedProperty = BindableProperty.Create(nameof(IsWeeklyViewShowed), typeof(bool), typeof(ScheduleCalendar), false);
    public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(nameof(SelectedDate), typeof(DateTime), typeof(ScheduleCalendar), DateTime.Today, BindingMode.TwoWay, propertyChanged: OnSelectedDateChanged);
    public static readonly BindableProperty AllowDaySelectionProperty = BindableProperty.Create(nameof(AllowDaySelection), typeof(bool), typeof(ScheduleCalendar), true);
    public static readonly BindableProperty SelectedColorProperty = BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(ScheduleCalendar), Colors.Black);
    public static readonly BindableProperty AppointmentsSourceProperty = BindableProperty.Create(nameof(AppointmentsSource), typeof(IEnumerable<CalendarEvent>), typeof(ScheduleCalendar), null, propertyChanged: OnAppointmentsSourceChanged);
    public static readonly BindableProperty AppointmentColorProperty = BindableProperty.Create(nameof(AppointmentColor), typeof(Color), typeof(ScheduleCalendar), Colors.Black);
    public static readonly BindableProperty ScheduleHoursFooterProperty = BindableProperty.Create(nameof(ScheduleHoursFooter), typeof(string), typeof(ScheduleCalendar), null);
    public static readonly BindableProperty DateRangeFooterProperty = BindableProperty.Create(nameof(DateRangeFooter), typeof(string), typeof(ScheduleCalendar), null);
    public static readonly BindableProperty SelectedDateChangedProperty = BindableProperty.Create(nameof(SelectedDateChanged), typeof(ICommand), typeof(ScheduleCalendar), null);
    public static readonly BindableProperty FirstDayOfWeekProperty = BindableProperty.Create(nameof(FirstDayOfWeek), typeof(DayOfWeek), typeof(ScheduleCalendar), DayOfWeek.Sunday);

    public bool IsWeeklyViewShowed { get => (bool)GetValue(IsWeeklyViewShowedProperty); set => SetValue(IsWeeklyViewShowedProperty, value); }
    public DateTime SelectedDate { get => (DateTime)GetValue(SelectedDateProperty); set => SetValue(SelectedDateProperty, value); }
    public bool AllowDaySelection { get => (bool)GetValue(AllowDaySelectionProperty); set => SetValue(AllowDaySelectionProperty, value); }
    public Color SelectedColor { get => (Color)GetValue(SelectedColorProperty); set => SetValue(SelectedColorProperty, value); }
    public IEnumerable<CalendarEvent> AppointmentsSource { get => (IEnumerable<CalendarEvent>)GetValue(AppointmentsSourceProperty); set => SetValue(AppointmentsSourceProperty, value); }
    public Color AppointmentColor { get => (Color)GetValue(AppointmentColorProperty); set => SetValue(AppointmentColorProperty, value); }
    public string ScheduleHoursFooter { get => (string)GetValue(ScheduleHoursFooterProperty); set => SetValue(ScheduleHoursFooterProperty, value); }
    public string DateRangeFooter { get => (string)GetValue(DateRangeFooterProperty); set => SetValue(DateRangeFooterProperty, value); }
    public ICommand SelectedDateChanged { get => (ICommand)GetValue(SelectedDateChangedProperty); set => SetValue(SelectedDateChangedProperty, value); }
    public DayOfWeek FirstDayOfWeek { get => (DayOfWeek)GetValue(FirstDayOfWeekProperty); set => SetValue(FirstDayOfWeekProperty, value); }

    /// <summary>
    /// One day of the week strip.
    /// </summary>
    public class WeekDayItem
    {
        public string WeekDay { get; set; }
        public string FormmatedDate { get; set; }
        public DateTime Date { get; set; }
    }

    public ObservableCollection<WeekDayItem> WeekDays { get; } = new();

    protected override void OnParentSet()
    {
        base.OnParentSet();
        FirstDayOfWeek = (DayOfWeek)(StaticDataHelper.Instance.FirstDayOfWeek % 7);
        BindableLayout.SetItemsSource(WeekStackLayout, WeekDays);
        FillDayNames();
        FillWeek(SelectedDate);
    }

    private static void OnSelectedDateChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var view = (ScheduleCalendar)bindable;
        view.FillWeek((DateTime)newValue);
        if (view.SelectedDateChanged?.CanExecute(newValue) == true)
            view.SelectedDateChanged.Execute(newValue);
    }

    private static void OnAppointmentsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var view = (ScheduleCalendar)bindable;
        if (view.Resources.TryGetValue("DayTemplatesSelector", out var selector) && selector is DayTemplatesSelector daySelector)
            daySelector.Appointments = ((IEnumerable<CalendarEvent>)newValue)?.ToList() ?? new List<CalendarEvent>();
    }

    private void FillDayNames()
    {
        dayNamesGrid.Children.Clear();
        for (int i = 0; i < 7; i++)
        {
            var day = (DayOfWeek)(((int)FirstDayOfWeek + i) % 7);
            var label = new Label
            {
                Text = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(day).ToUpper(),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
            };
            Grid.SetColumn(label, i);
            dayNamesGrid.Children.Add(label);
        }
    }

    private void FillWeek(DateTime date)
    {
        if (monthNameLabel == null)
            return;
        monthNameLabel.Text = date.ToString("MMMM yyyy", CultureInfo.CurrentCulture);
        var start = date.Date.AddDays(-(((int)date.DayOfWeek - (int)FirstDayOfWeek + 7) % 7));
        WeekDays.Clear();
        for (int i = 0; i < 7; i++)
        {
            var day = start.AddDays(i);
            WeekDays.Add(new WeekDayItem { Date = day, WeekDay = day.Day.ToString(), FormmatedDate = day.ToString("MMM", CultureInfo.CurrentCulture) });
        }
    }
}
