/*
 * Defines the string and byte constants that punch code compares against, plus four shared
 * PunchStatusType objects, each pairing a status name with its id. The two insights enums use
 * explicit numeric values.
 */
using DralaVan.Modules.TimeCard.Resources;
using TextHelper = DralaVan.Modules.TimeCard.Helpers.TextHelper;

namespace DralaVan.Modules.TimeCard.Enums;
public class PunchActivityTypes
{
    public const string Work = "Work";
    public const string Meal = "Meal";
    public const string Break = "Break";
}

public class PunchStatusType
{
    public const string Auto = "Auto";
    public const string In = "In";
    public const string Out = "Out";
    public const string Transfer = "Transfer";
    public PunchStatusType(string name = Auto, byte id = AutoId)
    {
        Name = name;
        Id = id;
        IsSelected = false;
    }

    public string Name { get; set; }
    public byte Id { get; set; }
    public bool IsSelected { get; set; }

    public const byte AutoId = 1;
    public const byte InId = 2;
    public const byte OutId = 3;
    public const byte TransferId = 4;
    /// <summary>
    /// DefaultValue and StatusTypeForTransferActivity depend on array order: index 0 is Auto and
    /// index 1 is In, so reordering StatusTypeObjs changes both.
    /// </summary>
    public static PunchStatusType DefaultValue => StatusTypeObjs[0];
    public static PunchStatusType StatusTypeForTransferActivity => StatusTypeObjs[1];

    /// <summary>
    /// The entries are shared instances in a public mutable field, so IsSelected set on one entry
    /// is seen by every reader of the array.
    /// </summary>
    public static PunchStatusType[] StatusTypeObjs =
    {
        new(Auto, AutoId),
        new(In, InId),
        new(Out, OutId),
        new(Transfer, TransferId)
    };
}

public enum TimeInsightsViewType
{
    Payperiod = 2,
    PrevPayperiod = 3
}

public enum TimeInsightsFilterType
{
    CriticalExceptions = 1,
    NonCriticalExceptions = 2,
    MissedPunchRequests = 3,
    PunchLocationRestrictions = 5
}
