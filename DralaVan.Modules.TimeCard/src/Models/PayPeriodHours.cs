/*
 * Holds the display values for one start/end punch pair in a pay period. Each private field gets a
 * generated public property from the CommunityToolkit source generator, and that property raises
 * change notifications so bound views refresh when it is set.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.TimeCard.Models;

public partial class PayPeriodHours : ObservableObject
{
    [ObservableProperty]
    private int _punchSequenceId;

    [ObservableProperty]
    private string _startHourString;

    [ObservableProperty]
    private string _endHourString;
    
    [ObservableProperty]
    private DateTime?  _startDate;
    
    [ObservableProperty]
    private DateTime?  _endDate;
    
    [ObservableProperty]
    private bool  _isAddOrDeletePunchAllow;
    
    [ObservableProperty]
    private string _formattedDate;

    /// <summary>
    /// The in/out spans are kept apart from the hour strings and dates, and nothing here keeps them
    /// in step, so callers must set each one.
    /// </summary>
    [ObservableProperty]
    private TimeSpan _inPunchSpan;
    
    [ObservableProperty]
    private TimeSpan _outPunchSpan;
}
