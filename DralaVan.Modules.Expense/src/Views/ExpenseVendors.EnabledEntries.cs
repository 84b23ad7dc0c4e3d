/*
 * Three static helpers in a class nested inside a MAUI page each pair the given name with true,
 * returning identical tuples under different names.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Expense.Views
{
    public partial class ExpenseVendors : ContentPage
    {
        private sealed partial class EnabledEntries
        {
            /// <summary>
            /// The flag is always true and the name passes through unchecked, so a null name yields
            /// (null, true).
            /// </summary>
            private static (string, bool) CreateEnabledEntry(string name)
            {
                return (name, true);
            }

            private static (string, bool) CreateEnabledColumn(string name)
            {
                return (name, true);
            }

            private static (string, bool) CreateEnabledOption(string name)
            {
                return (name, true);
            }
        }
    }
}
