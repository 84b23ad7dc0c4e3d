/*
 * MAUI content view whose visual content is declared in its paired XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Dashboard.Controls;

public partial class DashboardHeader : ContentView
{
	public DashboardHeader()
	{
		// Loads the XAML-declared content; named elements are null before this runs.
		this.InitializeComponent();
	}
}
