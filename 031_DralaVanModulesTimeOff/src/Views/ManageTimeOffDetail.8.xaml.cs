using CommunityToolkit.Maui.Core;

namespace DralaVan.Modules.TimeOff.Views;

public partial class ManageTimeOffDetail: ContentPage
{
	/// <summary>
	/// Parameterless constructor; XAML generated partial supplies InitializeComponent.
	/// </summary>
	public ManageTimeOffDetail()
	{
		// Builds the page from its XAML; named elements are null before this.
		InitializeComponent();
    }

}
