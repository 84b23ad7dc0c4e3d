/*
 * A MAUI content view whose visual content is declared in its paired XAML.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Pay.Views
{
    public partial class TurboTaxAd : ContentView
    {
        public TurboTaxAd()
        {
            // Builds the XAML-declared elements, so named children exist only after this call.
            InitializeComponent();
        }
    }
}
