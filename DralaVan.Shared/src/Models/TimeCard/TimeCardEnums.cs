/*
 * Time card enums with explicit numeric values. PunchStatus maps 0 to None, while
 * CustomAttestationSource, PunchActivity, PunchSource and ResponseNotificationType start at 1, so
 * a default 0 names none of their members.
 */
namespace DralaVan.Shared.Models.TimeCard
{
    public enum CustomAttestationSource
    {
        ESS = 1,
        Portal = 2,
        Mobile = 3,
        Clock = 4,
        Timesheet = 5,
        Online = 6
    }

    public enum PunchActivity
    {
        Work = 1,
        Meal = 2,
        Break = 3
    }

    public enum PunchSource
    {
        Manual = 1,
        Clock = 2,
        ESS = 3,
        SystemGenerated = 4,
        Mobile = 5,
        ToD = 6,
        UnassignedPunch = 7,
        Portal = 8,
        Partner = 9,
        MissedPunch = 10
    }

    public enum PunchStatus
    {
        None = 0,
        Auto = 1,
        In = 2,
        Out = 3
    }

    public enum ResponseNotificationType
    {
        YesOrUnAnswered = 1,
        NoOrUnAnswered = 2
    }
}
