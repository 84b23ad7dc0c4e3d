// Stand-in for Telerik's RadCalendar: a plain grid of the days of the displayed month (or week),
// each day drawn from DayTemplate (a CalendarNode as its binding context) or as its number;
// tapping a day sets SelectedDate, and DisplayDate changes raise DisplayDateChanged.
using Telerik.Maui.Controls.Calendar;

namespace Telerik.Maui.Controls
{
    public enum CalendarDisplayMode { Month, Week, Year, Decade, Century }

    public class ValueChangedEventArgs<T> : EventArgs
    {
        public ValueChangedEventArgs(T previousValue, T newValue)
        {
            PreviousValue = previousValue;
            NewValue = newValue;
        }

        public T PreviousValue { get; }
        public T NewValue { get; }
    }

    public class RadCalendar : ContentView
    {
        public static readonly BindableProperty DisplayModeProperty = BindableProperty.Create(nameof(DisplayMode), typeof(CalendarDisplayMode), typeof(RadCalendar), CalendarDisplayMode.Month, propertyChanged: Redraw);
        public static readonly BindableProperty MinDisplayModeProperty = BindableProperty.Create(nameof(MinDisplayMode), typeof(CalendarDisplayMode), typeof(RadCalendar), CalendarDisplayMode.Month);
        public static readonly BindableProperty MaxDisplayModeProperty = BindableProperty.Create(nameof(MaxDisplayMode), typeof(CalendarDisplayMode), typeof(RadCalendar), CalendarDisplayMode.Century);
        public static readonly BindableProperty DisplayDateProperty = BindableProperty.Create(nameof(DisplayDate), typeof(DateTime), typeof(RadCalendar), DateTime.Today, propertyChanged: OnDisplayDateChanged);
        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(nameof(SelectedDate), typeof(DateTime?), typeof(RadCalendar), null, BindingMode.TwoWay, propertyChanged: OnSelectedDateChanged);
        public static readonly BindableProperty FirstDayOfWeekProperty = BindableProperty.Create(nameof(FirstDayOfWeek), typeof(DayOfWeek), typeof(RadCalendar), DayOfWeek.Sunday, propertyChanged: Redraw);
        public static readonly BindableProperty AreDayNamesVisibleProperty = BindableProperty.Create(nameof(AreDayNamesVisible), typeof(bool), typeof(RadCalendar), true, propertyChanged: Redraw);
        public static readonly BindableProperty DayTemplateProperty = BindableProperty.Create(nameof(DayTemplate), typeof(DataTemplate), typeof(RadCalendar), null, propertyChanged: Redraw);
        public static readonly BindableProperty HeaderBorderStyleProperty = BindableProperty.Create(nameof(HeaderBorderStyle), typeof(Style), typeof(RadCalendar));
        public static readonly BindableProperty NavigateToPreviousViewButtonStyleProperty = BindableProperty.Create(nameof(NavigateToPreviousViewButtonStyle), typeof(Style), typeof(RadCalendar));
        public static readonly BindableProperty NavigateToNextViewButtonStyleProperty = BindableProperty.Create(nameof(NavigateToNextViewButtonStyle), typeof(Style), typeof(RadCalendar));

        public RadCalendar() => Draw();

        public event EventHandler<ValueChangedEventArgs<DateTime>> DisplayDateChanged;

        public CalendarDisplayMode DisplayMode { get => (CalendarDisplayMode)GetValue(DisplayModeProperty); set => SetValue(DisplayModeProperty, value); }
        public CalendarDisplayMode MinDisplayMode { get => (CalendarDisplayMode)GetValue(MinDisplayModeProperty); set => SetValue(MinDisplayModeProperty, value); }
        public CalendarDisplayMode MaxDisplayMode { get => (CalendarDisplayMode)GetValue(MaxDisplayModeProperty); set => SetValue(MaxDisplayModeProperty, value); }
        public DateTime DisplayDate { get => (DateTime)GetValue(DisplayDateProperty); set => SetValue(DisplayDateProperty, value); }
        public DateTime? SelectedDate { get => (DateTime?)GetValue(SelectedDateProperty); set => SetValue(SelectedDateProperty, value); }
        public DayOfWeek FirstDayOfWeek { get => (DayOfWeek)GetValue(FirstDayOfWeekProperty); set => SetValue(FirstDayOfWeekProperty, value); }
        public bool AreDayNamesVisible { get => (bool)GetValue(AreDayNamesVisibleProperty); set => SetValue(AreDayNamesVisibleProperty, value); }
        public DataTemplate DayTemplate { get => (DataTemplate)GetValue(DayTemplateProperty); set => SetValue(DayTemplateProperty, value); }
        public Style HeaderBorderStyle { get => (Style)GetValue(HeaderBorderStyleProperty); set => SetValue(HeaderBorderStyleProperty, value); }
        public Style NavigateToPreviousViewButtonStyle { get => (Style)GetValue(NavigateToPreviousViewButtonStyleProperty); set => SetValue(NavigateToPreviousViewButtonStyleProperty, value); }
        public Style NavigateToNextViewButtonStyle { get => (Style)GetValue(NavigateToNextViewButtonStyleProperty); set => SetValue(NavigateToNextViewButtonStyleProperty, value); }

        static void Redraw(BindableObject b, object o, object n) => ((RadCalendar)b).Draw();

        static void OnDisplayDateChanged(BindableObject b, object o, object n)
        {
            var calendar = (RadCalendar)b;
            calendar.Draw();
            calendar.DisplayDateChanged?.Invoke(calendar, new ValueChangedEventArgs<DateTime>((DateTime)o, (DateTime)n));
        }

        static void OnSelectedDateChanged(BindableObject b, object o, object n)
        {
            var calendar = (RadCalendar)b;
            if (n is DateTime date && date.Date != calendar.DisplayDate.Date)
                calendar.DisplayDate = date.Date;
            else
                calendar.Draw();
        }

        void Draw()
        {
            var grid = new Grid();
            for (var c = 0; c < 7; c++) grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            var row = 0;
            if (AreDayNamesVisible)
            {
                for (var c = 0; c < 7; c++)
                    grid.Add(new Label { Text = ((DayOfWeek)(((int)FirstDayOfWeek + c) % 7)).ToString()[..3], HorizontalTextAlignment = TextAlignment.Center }, c, row);
                row++;
            }
            var display = DisplayDate.Date;
            var first = DisplayMode == CalendarDisplayMode.Week ? display : new DateTime(display.Year, display.Month, 1);
            var start = first.AddDays(-(((int)first.DayOfWeek - (int)FirstDayOfWeek + 7) % 7));
            var weeks = DisplayMode == CalendarDisplayMode.Week ? 1 : 6;
            for (var w = 0; w < weeks; w++, row++)
            {
                for (var c = 0; c < 7; c++)
                {
                    var date = start.AddDays(w * 7 + c);
                    grid.Add(CreateDay(date), c, row);
                }
            }
            Content = grid;
        }

        View CreateDay(DateTime date)
        {
            var node = new CalendarNode(this, date);
            var template = DayTemplate is DataTemplateSelector selector ? selector.SelectTemplate(node, this) : DayTemplate;
            var view = template?.CreateContent() as View
                ?? new Label { Text = node.Text, HorizontalTextAlignment = TextAlignment.Center, FontAttributes = node.IsSelected ? FontAttributes.Bold : FontAttributes.None };
            view.BindingContext = node;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => SelectedDate = date;
            view.GestureRecognizers.Add(tap);
            return view;
        }
    }
}

namespace Telerik.Maui.Controls.Calendar
{
    public class CalendarNode
    {
        internal CalendarNode(RadCalendar calendar, DateTime date)
        {
            Calendar = calendar;
            Date = date;
        }

        public RadCalendar Calendar { get; }
        public DateTime? Date { get; }
        public string Text => Date?.Day.ToString();
        public bool IsToday => Date == DateTime.Today;
        public bool IsSelected => Calendar.SelectedDate?.Date == Date;
    }
}
