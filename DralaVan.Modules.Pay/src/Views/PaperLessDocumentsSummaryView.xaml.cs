/*
 * Code-behind for a Xamarin.Forms page built entirely from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    public partial class PaperLessDocumentsSummaryView : ContentPage
    {
        public PaperLessDocumentsSummaryView()
        {
            // Loads the XAML layout; without it the page stays empty.
            InitializeComponent();
        }
    }
}
