/*
 * Content view whose constructor only loads its XAML-defined layout.
 */
#nullable disable
namespace DralaVan.Modules.Pay.Views;

public partial class TaxDocs : ContentView
{
    public TaxDocs ()
    {
        InitializeComponent ();
    }
}
