namespace DralaVan.Modules.CompanyEngagement.Views.Controls;

// The reaction tabs (All, then one per reaction type) above PostReactionDetailed's list.
public partial class ReactionTabControl : ContentView
{
    public ReactionTabControl()
    {
        InitializeComponent();
    }
}
