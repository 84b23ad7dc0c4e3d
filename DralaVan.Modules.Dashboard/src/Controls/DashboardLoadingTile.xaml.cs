/*
 * Code-behind for a XAML content view whose layout comes from its markup.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.Dashboard.Controls;

public partial class DashboardLoadingTile : ContentView
{
	public DashboardLoadingTile()
	{
		// Builds the XAML-declared elements, which don't exist before this call.
		InitializeComponent();
	}
}
