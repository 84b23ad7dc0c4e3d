using DralaVan.Shared.Models.TimeSheet;

namespace DralaVan.Modules.TimeCard.Views;

/// <summary>The rows of the day's in and out punch columns that the code-built page lists.</summary>
public partial class HandleMissedPunch
{
    private static object LoadInPunchTemplate() => PunchTimeRow(nameof(PunchTimes.InTime), nameof(PunchTimes.ValidInPunch));

    private static object LoadOutPunchTemplate() => PunchTimeRow(nameof(PunchTimes.OutTime), nameof(PunchTimes.ValidOutPunch));

    private static Label PunchTimeRow(string timePath, string validPath)
    {
        var time = new Label();
        time.SetBinding(Label.TextProperty, timePath);
        time.SetBinding(VisualElement.IsVisibleProperty, validPath);
        return time;
    }
}
