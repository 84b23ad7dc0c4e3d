using DralaVan.Modules.Recognition.Helpers;

namespace DralaVan.Modules.Recognition.Utilities;

/// <summary>
/// The "Viewing" filter of the recognitions list: whose recognitions are shown.
/// </summary>
public static class FilterPickerItems
{
    public static string Everybody => TextHelper.GetText("Everybody");
    public static string Me => TextHelper.GetText("Me");
    public static string MyDepartments => TextHelper.GetText("My_Departments");
    public static string MyTeams => TextHelper.GetText("My_Teams");

    public static List<string> All => new() { Everybody, Me, MyDepartments, MyTeams };
}
