namespace DralaVan.Modules.Schedule.Controls;

/// <summary>
/// One card of the schedule lists: the day, the hours, the job and location, and the shift's
/// description and notes; tapping it opens the item through the page's OpenScheduleItemCommand.
/// </summary>
public partial class ScheduleItem : ContentView
{
    public static readonly BindableProperty CardDaProperty = BindableProperty.Create(nameof(CardDa), typeof(string), typeof(ScheduleItem), default(string));
    public string CardDa { get => (string)GetValue(CardDaProperty); set => SetValue(CardDaProperty, value); }
    public static readonly BindableProperty CardDeProperty = BindableProperty.Create(nameof(CardDe), typeof(string), typeof(ScheduleItem), default(string));
    public string CardDe { get => (string)GetValue(CardDeProperty); set => SetValue(CardDeProperty, value); }
    public static readonly BindableProperty CardDelProperty = BindableProperty.Create(nameof(CardDel), typeof(string), typeof(ScheduleItem), default(string));
    public string CardDel { get => (string)GetValue(CardDelProperty); set => SetValue(CardDelProperty, value); }
    public static readonly BindableProperty PayableProperty = BindableProperty.Create(nameof(Payable), typeof(string), typeof(ScheduleItem), default(string));
    public string Payable { get => (string)GetValue(PayableProperty); set => SetValue(PayableProperty, value); }
    public static readonly BindableProperty MinPayProperty = BindableProperty.Create(nameof(MinPay), typeof(string), typeof(ScheduleItem), default(string));
    public string MinPay { get => (string)GetValue(MinPayProperty); set => SetValue(MinPayProperty, value); }
    public static readonly BindableProperty HourlyRateProperty = BindableProperty.Create(nameof(HourlyRate), typeof(string), typeof(ScheduleItem), default(string));
    public string HourlyRate { get => (string)GetValue(HourlyRateProperty); set => SetValue(HourlyRateProperty, value); }
    public static readonly BindableProperty JobProperty = BindableProperty.Create(nameof(Job), typeof(string), typeof(ScheduleItem), default(string));
    public string Job { get => (string)GetValue(JobProperty); set => SetValue(JobProperty, value); }
    public static readonly BindableProperty LocationProperty = BindableProperty.Create(nameof(Location), typeof(string), typeof(ScheduleItem), default(string));
    public string Location { get => (string)GetValue(LocationProperty); set => SetValue(LocationProperty, value); }
    public static readonly BindableProperty DateProperty = BindableProperty.Create(nameof(Date), typeof(string), typeof(ScheduleItem), default(string));
    public string Date { get => (string)GetValue(DateProperty); set => SetValue(DateProperty, value); }
    public static readonly BindableProperty HoursProperty = BindableProperty.Create(nameof(Hours), typeof(string), typeof(ScheduleItem), default(string));
    public string Hours { get => (string)GetValue(HoursProperty); set => SetValue(HoursProperty, value); }
    public static readonly BindableProperty DaProperty = BindableProperty.Create(nameof(Da), typeof(string), typeof(ScheduleItem), default(string));
    public string Da { get => (string)GetValue(DaProperty); set => SetValue(DaProperty, value); }
    public static readonly BindableProperty DeProperty = BindableProperty.Create(nameof(De), typeof(string), typeof(ScheduleItem), default(string));
    public string De { get => (string)GetValue(DeProperty); set => SetValue(DeProperty, value); }
    public static readonly BindableProperty DelProperty = BindableProperty.Create(nameof(Del), typeof(string), typeof(ScheduleItem), default(string));
    public string Del { get => (string)GetValue(DelProperty); set => SetValue(DelProperty, value); }
    public static readonly BindableProperty ExpirationDateProperty = BindableProperty.Create(nameof(ExpirationDate), typeof(string), typeof(ScheduleItem), default(string));
    public string ExpirationDate { get => (string)GetValue(ExpirationDateProperty); set => SetValue(ExpirationDateProperty, value); }
    public static readonly BindableProperty OtProperty = BindableProperty.Create(nameof(Ot), typeof(string), typeof(ScheduleItem), default(string));
    public string Ot { get => (string)GetValue(OtProperty); set => SetValue(OtProperty, value); }
    public static readonly BindableProperty OpenShiftIdProperty = BindableProperty.Create(nameof(OpenShiftId), typeof(string), typeof(ScheduleItem), default(string));
    public string OpenShiftId { get => (string)GetValue(OpenShiftIdProperty); set => SetValue(OpenShiftIdProperty, value); }
    public static readonly BindableProperty RemainingSlotsProperty = BindableProperty.Create(nameof(RemainingSlots), typeof(string), typeof(ScheduleItem), default(string));
    public string RemainingSlots { get => (string)GetValue(RemainingSlotsProperty); set => SetValue(RemainingSlotsProperty, value); }
    public static readonly BindableProperty NoteProperty = BindableProperty.Create(nameof(Note), typeof(string), typeof(ScheduleItem), default(string));
    public string Note { get => (string)GetValue(NoteProperty); set => SetValue(NoteProperty, value); }
    public static readonly BindableProperty SsProperty = BindableProperty.Create(nameof(Ss), typeof(string), typeof(ScheduleItem), default(string));
    public string Ss { get => (string)GetValue(SsProperty); set => SetValue(SsProperty, value); }
    public static readonly BindableProperty ScheduleTypeProperty = BindableProperty.Create(nameof(ScheduleType), typeof(string), typeof(ScheduleItem), default(string));
    public string ScheduleType { get => (string)GetValue(ScheduleTypeProperty); set => SetValue(ScheduleTypeProperty, value); }
    public static readonly BindableProperty ShiftDescriptionProperty = BindableProperty.Create(nameof(ShiftDescription), typeof(string), typeof(ScheduleItem), default(string));
    public string ShiftDescription { get => (string)GetValue(ShiftDescriptionProperty); set => SetValue(ShiftDescriptionProperty, value); }
    public static readonly BindableProperty ShiftNoteProperty = BindableProperty.Create(nameof(ShiftNote), typeof(string), typeof(ScheduleItem), default(string));
    public string ShiftNote { get => (string)GetValue(ShiftNoteProperty); set => SetValue(ShiftNoteProperty, value); }
    public static readonly BindableProperty SpecialData1Property = BindableProperty.Create(nameof(SpecialData1), typeof(string), typeof(ScheduleItem), default(string));
    public string SpecialData1 { get => (string)GetValue(SpecialData1Property); set => SetValue(SpecialData1Property, value); }
    public static readonly BindableProperty SpecialData2Property = BindableProperty.Create(nameof(SpecialData2), typeof(string), typeof(ScheduleItem), default(string));
    public string SpecialData2 { get => (string)GetValue(SpecialData2Property); set => SetValue(SpecialData2Property, value); }
    public static readonly BindableProperty TimeOffDataNameProperty = BindableProperty.Create(nameof(TimeOffDataName), typeof(string), typeof(ScheduleItem), default(string));
    public string TimeOffDataName { get => (string)GetValue(TimeOffDataNameProperty); set => SetValue(TimeOffDataNameProperty, value); }
    public static readonly BindableProperty TeamPaycodeProperty = BindableProperty.Create(nameof(TeamPaycode), typeof(string), typeof(ScheduleItem), default(string));
    public string TeamPaycode { get => (string)GetValue(TeamPaycodeProperty); set => SetValue(TeamPaycodeProperty, value); }
    public static readonly BindableProperty LeftSeparatorColorProperty = BindableProperty.Create(nameof(LeftSeparatorColor), typeof(Color), typeof(ScheduleItem), default(Color));
    public Color LeftSeparatorColor { get => (Color)GetValue(LeftSeparatorColorProperty); set => SetValue(LeftSeparatorColorProperty, value); }
    public static readonly BindableProperty IsEmployeeShiftProperty = BindableProperty.Create(nameof(IsEmployeeShift), typeof(bool), typeof(ScheduleItem), default(bool));
    public bool IsEmployeeShift { get => (bool)GetValue(IsEmployeeShiftProperty); set => SetValue(IsEmployeeShiftProperty, value); }
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(ScheduleItem), default(string));
    public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }

    public ScheduleItem()
    {
        InitializeComponent();
    }
}
