/*
 * Subclasses MAUI's Entry without adding any members or behavior.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Controls
{
    public class DoneEntry : Entry
    {
        public DoneEntry() : base()
        {
        }
    }
}
