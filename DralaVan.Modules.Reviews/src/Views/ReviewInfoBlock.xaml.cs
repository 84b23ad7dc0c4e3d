/*
 * Reusable view whose layout and controls come entirely from its XAML markup.
 */
using FFImageLoading.Maui;
namespace DralaVan.Modules.Reviews.Views;
public partial class ReviewInfoBlock : ContentView
{
    public ReviewInfoBlock()
    {
        // Builds the controls declared in XAML; anything touching them must run after this.
        InitializeComponent();
    }
}
