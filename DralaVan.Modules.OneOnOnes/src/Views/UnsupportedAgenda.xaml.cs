namespace DralaVan.Modules.OneOnOnes.Views;

/// <summary>
/// An agenda topic of a type the app does not show: its title and description only.
/// </summary>
public partial class UnsupportedAgenda : ContentView
{
    public UnsupportedAgenda()
    {
        InitializeComponent();
    }
}
