/*
 * Wraps a celebration in a tuple whose flag is always true.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Models.Celebrations;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CompanyEngagement : ContentPage
{
    private sealed partial class CyclicBirthdayMapper
    {
        /// <summary>
        /// The celebration passes through unchanged, so a null argument yields a null first
        /// element.
        /// </summary>
        private static (Celebration, bool) ToCyclicItem(Celebration birthday)
        {
            return (birthday, true);
        }
    }
}
