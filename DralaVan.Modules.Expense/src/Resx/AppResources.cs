using DralaVan.Modules.Expense.Helpers;

namespace DralaVan.Modules.Expense.Resx
{
    /// <summary>The module's texts that XAML reads through x:Static.</summary>
    public static class AppResources
    {
        public static string ButtonAddAReceipt => TextHelper.GetText("ButtonAddAReceipt");
    }
}
