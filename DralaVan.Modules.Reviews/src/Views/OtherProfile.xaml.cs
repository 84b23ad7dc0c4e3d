namespace DralaVan.Modules.Reviews.Views;

/// <summary>
/// The picture and name of whoever else (a peer) answered the question it is bound to.
/// </summary>
public partial class OtherProfile : ContentView
{
    public OtherProfile()
    {
        InitializeComponent();
    }
}
