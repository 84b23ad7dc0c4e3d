/*
 * Code-behind for a MAUI view whose layout is declared in XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class AttachementsList : ContentView
{
    public AttachementsList()
    {
        // Builds the XAML-declared content.
        InitializeComponent();
    }
}
