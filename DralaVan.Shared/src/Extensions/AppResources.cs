using DralaVan.Shared.Helpers;

namespace DralaVan.Shared.Extensions
{
    /// <summary>
    /// Shared strings that XAML reads with x:Static (BulkPunchByAllocation's labor code list).
    /// </summary>
    public static class AppResources
    {
        public static string LaborCodes => ResourceHelper.GetText("LaborCodes");

        public static string NoLaborCodes => ResourceHelper.GetText("NoLaborCodes");
    }
}
